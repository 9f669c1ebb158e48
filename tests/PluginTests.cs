using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Obsalin.Shared;
using Sunny.UI;
using Xunit;

public class PluginTests
{
	static AppPlugin NewPlugin(string id = null)
	{
		// A fresh Id gives each test its own session file; passing an Id reopens an existing one.
		return new AppPlugin(new Account { Code = "test", Id = id ?? Guid.NewGuid().ToString("N") }, null);
	}

	/// <summary>A local copy of the site: users 1..n, split over two listing pages; phone "missing" leaves no user page.</summary>
	static string Site(params string[] phones)
	{
		string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir + "/users");
		Directory.CreateDirectory(dir + "/cat");
		for (int id = 1; id <= phones.Length; id++)
			if (phones[id - 1] != "missing")
				File.WriteAllText(dir + "/users/" + id, JsonConvert.SerializeObject(new CeylonpropertyLkUser { data = new CeylonpropertyLkUserData { id = id, name = "Seller " + id, phone = phones[id - 1] } }));
		// Page 1 lists even ids and page 2 odd ids, so with four users targets come as 2, 4, 1, 3.
		for (int page = 1; page <= 2; page++)
			File.WriteAllText(dir + "/cat/" + page, JsonConvert.SerializeObject(new { data = Enumerable.Range(1, phones.Length).Where(id => id % 2 == page - 1).Select(id => new { url = "../users/" + id }) }));
		// The category is a file URI, so listing pages are read from <dir>/cat/<page>.
		return new Uri(dir + "/cat").AbsoluteUri;
	}

	/// <summary>Runs the plug-in as the host does, with the category typed in and no waits, until the run ends.</summary>
	static AppPlugin Run(string category, AppSettings cfg = null, Action<FrmCeylonpropertyLk> prepare = null)
	{
		AppPlugin plugin = NewPlugin();
		FrmCeylonpropertyLk form = plugin.FrmPlugin;
		form.Category.Text = category;
		form.Session.Cfg = cfg ?? new AppSettings();
		// Zero waits keep tests fast; the timer still gets its 1 ms floor.
		form.Session.Cfg.IntervalNextPageMin = form.Session.Cfg.IntervalNextPageMax = 0;
		form.Session.Cfg.IntervalDetailMin = form.Session.Cfg.IntervalDetailMax = 0;
		prepare?.Invoke(form);
		plugin.PluginForm().Show();
		plugin.Start();
		// The run is over once listing stopped and no detail pass is going; it waits at most 30
		// seconds.
		for (DateTime end = DateTime.Now.AddSeconds(30); !(form.Session.IsStopScroll && !form.Session.IsProcessing) && DateTime.Now < end; Thread.Sleep(5))
			Application.DoEvents();
		Assert.False(form.Session.IsProcessing);
		return plugin;
	}

	[Fact]
	public void PluginServesTheHost()
	{
		AppPlugin plugin = NewPlugin();
		string name = plugin.Name();
		Assert.StartsWith(plugin.Account.Code, name);
		Assert.EndsWith(plugin.Account.Id, name);
		Assert.True(name.Length > plugin.Account.Code.Length + plugin.Account.Id.Length);
		Assert.Same(plugin.PluginForm(), plugin.FrmPlugin.Parent);
		AppSession session = plugin.FrmPlugin.Session;
		session.JmlInsert = session.JmlUpdate = session.JmlIgnored = 3;
		plugin.ResetCount();
		Assert.Equal(new[] { 0, 0, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
		plugin.Stop();
		// Stop disposes the plug-in form.
		Assert.True(plugin.FrmPlugin.IsDisposed);
	}

	[Fact]
	public void SavedSessionIsReadBackByANewForm()
	{
		AppPlugin plugin = NewPlugin();
		FrmCeylonpropertyLk form = plugin.FrmPlugin;
		form.Session.Category = "file:///site/cat";
		form.Session.Cfg.PhoneFormat = "94";
		form.Result.Datas.Add(new Lead { Id = 7, Name = "Seller 7" });
		form.SaveSession(true);
		FrmCeylonpropertyLk again = NewPlugin(plugin.Account.Id).FrmPlugin;
		Assert.Equal("file:///site/cat", again.Category.Text);
		Assert.Equal("94", again.Session.Cfg.PhoneFormat);
		Assert.Equal("Seller 7", again.Result.Datas.Single().Name);
		// Loaded results and the session's list must stay one list, or saving would drop new
		// leads.
		Assert.Same(again.Result.Datas, again.Session.Results);
	}

	[Fact]
	public void StartCollectsTheLeadsOfEveryListingPage()
	{
		AppPlugin plugin = Run(Site("+94770000001", "+94770000002", "+94770000003", "+94770000004"));
		FrmCeylonpropertyLk form = plugin.FrmPlugin;
		Assert.Equal(new[] { 1, 2, 3, 4 }, form.Result.Datas.Select(lead => lead.Id).OrderBy(id => id));
		Assert.Equal(4, form.Session.JmlInsert);
		Assert.Equal(BaseConfig<CT>.Current.Start, form.BtnProses.Text);
		Assert.True(form.BtnExportToExcel.Visible);
		// The finished run was saved, so a new form sees its leads and counts.
		FrmCeylonpropertyLk again = NewPlugin(plugin.Account.Id).FrmPlugin;
		Assert.Equal(4, again.Result.Datas.Count);
		Assert.Equal(4, again.Session.JmlInsert);
	}

	[Fact]
	public void LeadRulesFormatFilterAndUpdate()
	{
		var cfg = new AppSettings { PhoneFormat = "94", FilterPhoneInitial = "9477", IsSaveOnlyHasPhone = true };
		FrmCeylonpropertyLk form = Run(Site("0771111111", "+94772222222", null, "0112222222"), cfg,
			prepare => prepare.Result.Datas.Add(new Lead { Id = 2, Name = "old" })).FrmPlugin;
		// User 2 replaces "old" at index 0 and user 1 is added after it. User 3 has no phone, and
		// user 4 becomes 94112222222, outside 9477.
		Assert.Equal(new[] { "94772222222", "94771111111" }, form.Result.Datas.Select(lead => lead.Phone));
		Assert.Equal("Seller 2", form.Result.Datas[0].Name);
		Assert.Equal(new[] { 1, 1, 2 }, new[] { form.Session.JmlInsert, form.Session.JmlUpdate, form.Session.JmlIgnored });
		Assert.Equal(2, form.Session.Logs.Count);
	}

	[Fact]
	public void FilterUrlsKeepsAUserPageFromLoading()
	{
		// The pattern blocks user 2's page, which is ignored and logged.
		FrmCeylonpropertyLk form = Run(Site("1", "2", "3"), new AppSettings { FilterUrls = "*/users/2" }).FrmPlugin;
		Assert.Equal(new[] { 1, 3 }, form.Result.Datas.Select(lead => lead.Id).OrderBy(id => id));
		Assert.Equal(1, form.Session.JmlIgnored);
		Assert.Contains("users/2", form.Session.Logs.Single().Message);
	}

	[Fact]
	public void MissingPagesEndTheRunWithoutCrash()
	{
		// User 2 has no page, so its load fails and is ignored.
		FrmCeylonpropertyLk form = Run(Site("1", "missing")).FrmPlugin;
		Assert.Equal(1, form.Result.Datas.Single().Id);
		Assert.Equal(1, form.Session.JmlIgnored);
		// A category with no listing pages ends the run with no leads.
		Assert.Empty(Run("no/such/category").FrmPlugin.Result.Datas);
	}
}
