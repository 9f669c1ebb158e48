using System.Windows.Forms;

namespace Obsalin
{
	/// <summary>The window the host shows: it holds the plug-in form, filling it.</summary>
	public class FrmTemplate : Form
	{
		public FrmTemplate(Account account, dynamic frmMenu, Form frmPlugin)
		{
			Text = account.Code;
			Width = 900;
			Height = 600;
			frmPlugin.TopLevel = false;
			frmPlugin.FormBorderStyle = FormBorderStyle.None;
			frmPlugin.Dock = DockStyle.Fill;
			Controls.Add(frmPlugin);
			frmPlugin.Show();
		}
	}
}
