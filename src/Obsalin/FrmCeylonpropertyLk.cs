using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin.Shared;
using Sunny.UI;

namespace Obsalin
{
	public partial class FrmCeylonpropertyLk
	{
		public AppSession Session;
		public readonly Browser Browser = new Browser();
		private readonly string sessionFile;
		private readonly Random random = new Random();

		public FrmCeylonpropertyLk(Account account, dynamic frmMenu)
		{
			InitializeComponent();
			// The account's session, saved beside the program.
			sessionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, account.Code + "_" + account.Id + ".json");
			// A saved session restores its category, limit, settings, results and logs.
			Session = File.Exists(sessionFile) ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(sessionFile)) : new AppSession(account.Code, account.Id, new AppSettings());
			Category.Text = Session.Category;
			LimitResults.Value = Session.TargetLimit;
			BtnProses.Text = BaseConfig<CT>.Current.Start;
			Result.Datas.AddRange(Session.Results);
			// Result.Datas and Session.Results then share one list, so saving the session writes
			// the grid's leads.
			Session.SetData(Result.Datas, Session.Logs);
			Result.ShowDatas();
		}

		public void Start()
		{
			Session.Category = Category.Text;
			Session.TargetLimit = (int)LimitResults.Value;
			// Each run lists again from page 1. Leads already shown stay and are matched by Id.
			Session.Targets.Clear();
			Session.Page = 1;
			Session.IsStopScroll = false;
			InitFilterUrl();
			Waiting.Visible = true;
			// A WinForms Timer interval below 1 throws, so zero settings still give a 1 ms wait.
			TimerWaiting.Interval = Math.Max(1, RandomMilliseconds(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax));
			TimerWaiting.Start();
		}

		public void ResetCount()
		{
			Session.JmlInsert = 0;
			Session.JmlUpdate = 0;
			Session.JmlIgnored = 0;
		}

		/// <param name="updateStamp">false where the caller has just stamped LastUpdate itself.</param>
		internal void SaveSession(bool updateStamp)
		{
			if (updateStamp)
				Session.LastUpdate = DateTime.UtcNow;
			File.WriteAllText(sessionFile, JsonConvert.SerializeObject(Session, Formatting.Indented));
		}

		private void BtnProses_Click(object sender, EventArgs e)
		{
			// The button reads CT's Stop while a run goes.
			if (BtnProses.Text == BaseConfig<CT>.Current.Stop)
				EndProcessing();
			else
				Start();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Closing mid-run ends the run, which also saves the session.
			if (Session.IsProcessing || TimerWaiting.Enabled)
				EndProcessing();
			base.OnFormClosed(e);
		}

		private int RandomMilliseconds(int min, int max)
		{
			// Both bounds are in seconds and inclusive: min 2, max 5 gives 2000 to 5000 ms.
			return random.Next(min, max + 1) * 1000;
		}

		/// <summary>The page at url, read as T; throws when it is missing, unreadable or blocked by FilterUrls.</summary>
		private async Task<T> LoadJson<T>(string url)
		{
			string text = await Task.Run(() => Browser.Load(url));
			// Browser.Load returns null when FilterUrls stops the page.
			return text == null ? throw new WebException("Blocked by FilterUrls") : JsonConvert.DeserializeObject<T>(text);
		}

		/// <summary>Loads the next listing page, <Category>/<Page>, and adds its targets up to TargetLimit.</summary>
		private async void TimerWaiting_Tick(object sender, EventArgs e)
		{
			// Stopped first, so the next tick cannot start while this page is still loading.
			TimerWaiting.Stop();
			if (Session.IsStopScroll)
				return;
			string url = Session.Category + "/" + Session.Page;
			LeadTarget[] targets;
			try
			{
				targets = (await LoadJson<JObject>(url))["data"].ToObject<LeadTarget[]>();
			}
			catch (Exception)
			{
				// Any failure counts as an empty page, which ends listing below.
				targets = new LeadTarget[0];
			}
			// Stop or closing the form may have happened during the await.
			if (Session.IsStopScroll || IsDisposed)
				return;
			// Take caps each page so Targets never passes TargetLimit; a count of zero or less
			// takes none.
			foreach (LeadTarget target in targets.Take(Session.TargetLimit - Session.Targets.Count))
			{
				// Links resolve against the listing URL: .../cat/1 with ../users/3 gives
				// .../users/3.
				target.Url = new Uri(new Uri(url), target.Url).AbsoluteUri;
				Session.Targets.Add(target);
			}
			Session.Page++;
			if (Session.Targets.Count >= Session.TargetLimit || targets.Length == 0)
			{
				WaitingFinish();
				SetInputStateComplete();
			}
			else
				TimerWaiting.Start();
		}

		/// <summary>Loads each target's user page and makes a lead of it.</summary>
		private async void GetDetail()
		{
			Progres.Value = 0;
			Progres.Maximum = Session.Targets.Count;
			// Loops over a copy, so the loop survives Targets changing during an await.
			foreach (LeadTarget target in Session.Targets.ToArray())
			{
				if (!Session.IsProcessing)
					return;
				try
				{
					SaveLead((await LoadJson<CeylonpropertyLkUser>(target.Url)).data);
				}
				catch (Exception ex)
				{
					// A failed or blocked page costs one ignore, and the run goes on.
					Ignore(target.Url + ": " + ex.Message);
				}
				IncrementProgress();
				await Task.Delay(RandomMilliseconds(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax));
			}
			// Skipped when Stop already ended the run, so EndProcessing runs once.
			if (Session.IsProcessing)
				EndProcessing();
		}

		private void SaveLead(CeylonpropertyLkUserData user)
		{
			AppSettings cfg = Session.Cfg;
			string phone = (user.phone ?? "").Replace("+", "");
			// Local numbers take the prefix: PhoneFormat 94 with 0771111111 gives 94771111111.
			if (phone.StartsWith("0") && !string.IsNullOrEmpty(cfg.PhoneFormat))
				phone = cfg.PhoneFormat + phone.Substring(1);
			if (cfg.IsSaveOnlyHasPhone && phone == "")
			{
				Ignore(user.id + ": no phone");
				return;
			}
			// An empty phone fails this check whenever FilterPhoneInitial is set.
			if (!string.IsNullOrEmpty(cfg.FilterPhoneInitial) && !phone.StartsWith(cfg.FilterPhoneInitial))
			{
				Ignore(user.id + ": phone does not start with " + cfg.FilterPhoneInitial);
				return;
			}
			var lead = new Lead { Id = user.id, Name = user.name, Phone = phone };
			// A known Id is replaced in place, keeping its row and counting as an update.
			int index = Result.Datas.FindIndex(known => known.Id == lead.Id);
			if (index >= 0)
			{
				Result.Datas[index] = lead;
				Session.JmlUpdate++;
			}
			else
			{
				Result.Datas.Add(lead);
				Session.JmlInsert++;
			}
			Result.ShowDatas();
		}

		private void Ignore(string message)
		{
			Session.JmlIgnored++;
			Session.Logs.Add(new Log { Time = DateTime.UtcNow, Message = message });
		}
	}
}
