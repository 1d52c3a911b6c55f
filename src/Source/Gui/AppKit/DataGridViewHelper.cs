using System.Drawing;
using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	public static class DataGridViewHelper
	{
		/// <summary>
		/// The style of a cell that shows information rather than input
		/// </summary>
		public static DataGridViewCellStyle CreateInfoTextCellStyle()
		{
			return new DataGridViewCellStyle { BackColor = SystemColors.Info, ForeColor = SystemColors.InfoText };
		}
	}
}
