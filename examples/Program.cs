// An example host: it does the host's part and no more. Arguments: account code and id.
using System;
using System.Windows.Forms;
using Obsalin;

static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		var account = new Account { Code = args.Length > 0 ? args[0] : "demo", Id = args.Length > 1 ? args[1] : "1" };
		var frmMenu = new Form { Text = "Menu" };
		var plugin = new AppPlugin(account, frmMenu);
		Console.WriteLine(plugin.Name());
		FrmTemplate form = plugin.PluginForm();
		form.Shown += async (sender, e) => await plugin.Start();
		form.FormClosed += (sender, e) => plugin.Stop();
		Application.Run(form);
	}
}
