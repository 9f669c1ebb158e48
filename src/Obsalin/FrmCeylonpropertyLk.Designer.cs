using System.Windows.Forms;

namespace Obsalin
{
	partial class FrmCeylonpropertyLk
	{
		private readonly System.ComponentModel.IContainer components = new System.ComponentModel.Container();
		internal TextBox Category = new TextBox { Width = 300 };
		internal NumericUpDown LimitResults = new NumericUpDown { Maximum = 100000 };
		internal ComboBox SaveToList = new ComboBox();
		internal Button BtnProses = new Button(), BtnContinue = new Button { Text = "Continue" }, BtnAddList = new Button { Text = "Add list" },
			BtnRefreshList = new Button { Text = "Refresh" }, BtnActions = new Button { Text = "Actions" }, BtnOtherOptions = new Button { Text = "Options" },
			BtnExportToExcel = new Button { Text = "Export", Visible = false };
		internal ProgressBar Progres = new ProgressBar { Visible = false };
		internal Label Waiting = new Label { Text = "Waiting...", Visible = false };
		internal Timer timerSaveSetting, timerSaveToDb, TimerWaiting;
		internal LeadGrid Result = new LeadGrid { Dock = DockStyle.Fill, ReadOnly = true };

		private void InitializeComponent()
		{
			timerSaveSetting = new Timer(components) { Interval = 60000 };
			timerSaveToDb = new Timer(components) { Interval = 60000 };
			TimerWaiting = new Timer(components);
			var panel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
			panel.Controls.AddRange(new Control[] { Category, LimitResults, SaveToList, BtnProses, BtnContinue, BtnAddList, BtnRefreshList, BtnActions, BtnOtherOptions, BtnExportToExcel, Progres, Waiting });
			Controls.Add(Result);
			Controls.Add(panel);
			BtnProses.Click += BtnProses_Click;
			TimerWaiting.Tick += TimerWaiting_Tick;
			timerSaveSetting.Tick += (sender, e) => SaveSession(true);
			timerSaveToDb.Tick += (sender, e) => SaveSession(true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
