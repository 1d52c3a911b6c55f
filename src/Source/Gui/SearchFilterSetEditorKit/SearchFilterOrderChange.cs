/*
 * One undoable step that swaps the editor's filter order. Do writes the new order's Order
 * attributes, installs it, reloads the Order column and sorts ascending by it. Undo restores the
 * old attributes, the old order and the sort captured at construction. Both then scroll to the
 * topmost selected row if it is hidden.
 */
using System.ComponentModel;
using System.Windows.Forms;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.GridViewEditorKit;
using TELTATRO.XmlKit;

namespace TELTATRO.CatapultSearchFilterSetEditorKit
{
	public class SearchFilterOrderChange : Change
	{
		CatapultSearchFilterSetEditor Editor { get; set; }
		SearchFilterOrder OldOrder { get; set; }
		SearchFilterOrder NewOrder { get; set; }
		DataGridViewColumn OldSortColumn { get; set; }
		SortOrder OldSortColumnDirection { get; set; }

		public SearchFilterOrderChange(CatapultSearchFilterSetEditor editor, SearchFilterOrder oldOrder, SearchFilterOrder newOrder)
		{
			Editor = editor;
			OldOrder = oldOrder;
			NewOrder = newOrder;
			// The sort is captured when the change is built, before Do re-sorts by Order, so Undo
			// can return to the user's sort.
			OldSortColumn = Editor.GridView.SortedColumn;
			OldSortColumnDirection = Editor.GridView.SortOrder;
		}

		public override void Do()
		{
			NewOrder.WriteToXml();
			Editor.Order = NewOrder;
			Editor.ReloadColumn("Order");

			Editor.GridView.Sort(Editor.GridView.Columns["Order"], ListSortDirection.Ascending);

			DisplaySelectedRowCollection();
		}

		public override void Undo()
		{
			OldOrder.WriteToXml();
			Editor.Order = OldOrder;
			Editor.ReloadColumn("Order");


			// If the grid was unsorted before, it stays sorted by Order after undo.
			if (OldSortColumnDirection == SortOrder.Ascending)
			{ 
				Editor.GridView.Sort(OldSortColumn, ListSortDirection.Ascending);
			}
			else if (OldSortColumnDirection == SortOrder.Descending)
			{
				Editor.GridView.Sort(OldSortColumn, ListSortDirection.Descending);
			}

			DisplaySelectedRowCollection();
		}

		private void DisplaySelectedRowCollection()
		{
			if (Editor.GridView.RowCount <= 0)
				return;

			// The search starts at the last row and keeps the lowest selected index; with no
			// selection it falls back to the last row.
			int rowIndex = Editor.GridView.RowCount - 1;
			foreach(DataGridViewRow row in Editor.GridView.SelectedRows)
			{
				if(row.Index < rowIndex)
				{
					rowIndex = row.Index;
				}
			}

			if(!Editor.GridView.Rows[rowIndex].Displayed)
			{
				Editor.GridView.TrySetFirstDisplayedScrollingRowIndex(rowIndex);
			}
		}

	}
}
