/*
 * Drives the search filter set editor as a user would, through FilterSetTestFile, then checks both
 * views. RowNames gives the rows in search order, and Attributes gives the filters in document
 * order. Comparing the two shows how an edit moves a row on screen and what it writes to the file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;

using TELTATRO.AppKit;
using TELTATRO.CatapultSearchFilterSetEditorKit;
using Xunit;

namespace Catapult.Tests
{
	public class EditFilterSetTests
	{
		const string FourFilters = "<SearchFilter Name=\"A\" /><SearchFilter Name=\"B\" /><SearchFilter Name=\"C\" /><SearchFilter Name=\"D\" />";

		[Fact]
		public void NewFilterTakesAFreeNameAfterItsAlphabeticalPredecessor()
		{
			// Z keeps Order 0, while NewFilter and A have none and fill places 1 and 2
			// alphabetically. The new filter is named NewFilter1, since NewFilter is taken, and is
			// placed after NewFilter. Every filter then gets an explicit Order, and the grid sorts
			// by Order.
			using (var file = new FilterSetTestFile("<SearchFilter Name=\"Z\" Order=\"0\" /><SearchFilter Name=\"NewFilter\" /><SearchFilter Name=\"A\" />"))
			{
				file.Click("New");

				Assert.Equal("Z,A,NewFilter,NewFilter1", file.RowNames);
				Assert.Equal("0,2,1,3", file.Attributes("Order"));
				Assert.Equal("Order", file.Grid.SortedColumn.Name);
			}
		}

		[Fact]
		public void DeleteRemovesTheSelectedFiltersAndClosesUpTheOrder()
		{
			using (var file = new FilterSetTestFile(FourFilters))
			{
				file.Select();
				Assert.False(file.IsEnabled(new EditDeleteCommand()));

				// B and C are removed through the context menu, and A and D are renumbered 0 and
				// 1, leaving no gap.
				file.Select(1, 2);
				file.Click("Delete", true);

				Assert.Equal("A,D", file.RowNames);
				Assert.Equal("A,D", file.Attributes("Name"));
				Assert.Equal("0,1", file.Attributes("Order"));
			}
		}

		[Fact]
		public void RenamingAFilterWithoutOrderMovesItToItsAlphabeticalPlace()
		{
			using (var file = new FilterSetTestFile(FourFilters))
			{
				// Row 2 is C. Since no filter has an Order, B0 sorts between B and D, and it keeps
				// C's place in the document.
				file.Edit(2, "Name", "B0");

				Assert.Equal("A,B,B0,D", file.RowNames);
				Assert.Equal("A,B,B0,D", file.Attributes("Name"));
			}
		}

		[Fact]
		public void MoveUpAndDownMoveTheSelectedFilters()
		{
			using (var file = new FilterSetTestFile(FourFilters))
			{
				// B and C each move up past A, and then B moves down past C. The document stays
				// A,B,C,D, so the Orders 2,1,0,3 put C first.
				file.Select(1, 2);
				file.Click("Move Up");
				Assert.Equal("B,C,A,D", file.RowNames);

				file.Select(0);
				file.Click("Move Down");
				Assert.Equal("C,B,A,D", file.RowNames);
				Assert.Equal("2,1,0,3", file.Attributes("Order"));
			}
		}

		[Fact]
		public void MoveCommandsAreEnabledOnlyWhereTheSelectionCanMove()
		{
			using (var file = new FilterSetTestFile(FourFilters))
			{
				file.Select(0);
				Assert.False(file.IsEnabled(new EditMoveUpCommand()));
				Assert.True(file.IsEnabled(new EditMoveDownCommand()));

				file.Select(3);
				Assert.True(file.IsEnabled(new EditMoveUpCommand()));
				Assert.False(file.IsEnabled(new EditMoveDownCommand()));

				file.Select();
				Assert.False(file.IsEnabled(new EditMoveUpCommand()));
				Assert.False(file.IsEnabled(new EditMoveDownCommand()));

				file.Select(0, 1, 2, 3);
				Assert.False(file.IsEnabled(new EditMoveDownCommand()));
			}
		}

		[Fact]
		public void ResetSearchOrderGoesAlphabeticalAndRemovesEveryOrder()
		{
			// C's Order 0 and A's Order 2 enable Reset. Afterwards every Order reads empty, so the
			// command turns off.
			using (var file = new FilterSetTestFile("<SearchFilter Name=\"B\" /><SearchFilter Name=\"C\" Order=\"0\" /><SearchFilter Name=\"A\" Order=\"2\" />"))
			{
				Assert.True(file.IsEnabled(new EditSearchFilterOrderCommand()));

				file.Click("Reset Search Order");

				Assert.Equal("A,B,C", file.RowNames);
				Assert.Equal(",,", file.Attributes("Order"));
				Assert.False(file.IsEnabled(new EditSearchFilterOrderCommand()));
			}
		}

		[Fact]
		public void UndoPutsBackTheRowsTheOrderAndTheSort()
		{
			using (var file = new FilterSetTestFile("<SearchFilter Name=\"B\" Order=\"0\" Comment=\"b\" /><SearchFilter Name=\"A\" Order=\"1\" /><SearchFilter Name=\"C\" Order=\"2\" />"))
			{
				Assert.False(file.IsEnabled(new EditUndoCommand()));
				string before = file.Editor.Document.OuterXml;
				// Sorted by Name, row 0 is A, so Delete removes A and the Comment edit lands on B.
				// The first Undo restores B's comment and the second brings A back. The XML then
				// matches the original while the Name sort stays.
				file.Grid.Sort(file.Grid.Columns["Name"], System.ComponentModel.ListSortDirection.Ascending);
				file.Select(0);
				file.Click("Delete");
				file.Edit(0, "Comment", "changed");

				file.Click("Undo");
				Assert.Equal("b,", file.Attributes("Comment"));
				file.Click("Undo");

				Assert.Equal(before, file.Editor.Document.OuterXml);
				Assert.Equal("A,B,C", file.RowNames);
				Assert.Equal("Name", file.Grid.SortedColumn.Name);
			}
		}

		[Fact]
		public void SaveWritesTheFile()
		{
			using (var file = new FilterSetTestFile(FourFilters))
			{
				file.Edit(0, "Comment", "first");

				file.Click("Save");

				Assert.Contains("Comment=\"first\"", File.ReadAllText(file.FilePath));
			}
		}

		[Theory]
		[InlineData("<SearchFilter Name=\"A\" /><SearchFilter Name=\"\" />")]
		[InlineData("<SearchFilter Name=\"B\" /><SearchFilter Name=\"A\" /><SearchFilter Name=\"A\" />")]
		public void SaveOfAnEmptyOrRepeatedNameShowsWhyAndWritesNothing(string filters)
		{
			using (var file = new FilterSetTestFile(filters))
			{
				string text = File.ReadAllText(file.FilePath);

				// Answer is true only if a modal form opened. With no Order, rows run
				// alphabetically, so the selected row 0 is the empty name in the first case and
				// the first A in the second.
				Assert.True(FilterSetTestFile.Answer<Form>(() => file.Click("Save"), box => box.Close()));

				Assert.Equal(text, File.ReadAllText(file.FilePath));
				Assert.Equal(new[] { 0 }, file.Grid.SelectedRows.Cast<DataGridViewRow>().Select(row => row.Index));
			}
		}
	}
}
