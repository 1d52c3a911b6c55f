using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace Catapult.Tests
{
	public class OpenFilterSetTests
	{
		[Fact]
		public void RowsFollowTheSearchOrder()
		{
			using (var file = new FilterSetTestFile("<SearchFilter Name=\"D\" Order=\"0\" /><SearchFilter Name=\"C\" /><SearchFilter Name=\"B\" Order=\"2\" /><SearchFilter Name=\"A\" />"))
			{
				Assert.Equal("D,A,B,C", file.RowNames);
				Assert.Equal(new object[] { 1, 2, 3, 4 }, file.Editor.GridView.Rows.Cast<DataGridViewRow>().Select(row => row.Cells["Order"].Value));
			}
		}
	}
}
