using System.Windows.Forms;

namespace Obsalin.Shared
{
	/// <summary>
	/// Base form for the plug-in form; it adds no members.
	/// </summary>
	public class FrmWithCallBack : Form
	{
	}
}
