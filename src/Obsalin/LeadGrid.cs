using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
	/// <summary>The results grid: it shows the leads of Datas.</summary>
	public class LeadGrid : DataGridView
	{
		public readonly List<Lead> Datas = new List<Lead>();

		public void ShowDatas()
		{
			DataSource = null;
			DataSource = Datas;
		}
	}
}
