using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace Catapult.Tests
{
	public class OpenFilterSetTests
	{
		/// <summary>
		/// An Order that is taken or out of range counts as none: such filters fill the free places alphabetically
		/// </summary>
		[Fact]
		public void RowsFollowTheSearchOrder()
		{
			using (var file = new FilterSetTestFile("<SearchFilter Name=\"D\" Order=\"0\" /><SearchFilter Name=\"C\" Order=\"0\" /><SearchFilter Name=\"B\" Order=\"2\" /><SearchFilter Name=\"A\" Order=\"9\" /><SearchFilter Name=\"E\" />"))
			{
				// D keeps 0 and C's 0 is taken; A's 9 is out of range for five filters. B keeps 2,
				// and A, C and E fill places 1, 3 and 4.
				Assert.Equal("D,A,B,C,E", file.RowNames);
				// The Order cells count from 1.
				Assert.Equal(new object[] { 1, 2, 3, 4, 5 }, file.Editor.GridView.Rows.Cast<DataGridViewRow>().Select(row => row.Cells["Order"].Value));
			}
		}
	}
}
