/*
 * A DataGridView that carries a set of settings for the designer and adds one scrolling helper.
 * TrySetFirstDisplayedScrollingRowIndex lets callers ask for a scroll position without guarding
 * against the cases where the grid refuses it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// The program's grid. The settings below are kept for the designer; nothing reads them yet.
	/// </summary>
	public class CustomDataGridView : DataGridView
	{
		/// <summary>
		/// Each setting is a plain auto-property, so until it is set the flags are false, the
		/// numbers 0, the strings and RowIndexFormat null, and BorderColor Color.Empty.
		/// </summary>
		public bool AutoCommitCheckBoxes { get; set; }
		public bool AutoPatchHeaderCellsWithNonBreakingSpaces { get; set; }
		public bool AutoSaveSettings { get; set; }
		public bool AutoSelectOnRightClick { get; set; }
		public Color BorderColor { get; set; }
		public bool DisplayRowIndeces { get; set; }
		public bool HandleClipboardCommands { get; set; }
		public int InLoadValue { get; set; }
		public int KeySearchColumnIndex { get; set; }
		public string ListValueColumn { get; set; }
		public bool RemoveRowsOnDelete { get; set; }
		public bool RemoveSelectedRowsOnDelete { get; set; }
		public StringFormat RowIndexFormat { get; set; }
		public int RowIndexFormatRightMargin { get; set; }
		public bool SaveColumnOrder { get; set; }
		public bool SaveUniqueColumnOrder { get; set; }
		public bool ShowColumnHeaderContextMenu { get; set; }
		public bool SupportsFind { get; set; }
		public bool SupportsReplace { get; set; }
		public bool SyncXml { get; set; }
		public string SyncXmlChild { get; set; }
		public bool SyncXmlFromChildValues { get; set; }
		public string SyncXmlRoot { get; set; }
		public bool UpdateSelectedCheckBoxesInBulk { get; set; }
		public bool WithinInit { get; set; }

		/// <summary>
		/// Scrolls the row to the top where the grid can show it
		/// </summary>
		public void TrySetFirstDisplayedScrollingRowIndex(int rowIndex)
		{
			// Only InvalidOperationException, which the grid raises when it cannot scroll to the
			// row, is swallowed, and the call then just returns. Any other exception, such as one
			// for an index out of range, still reaches the caller.
			try
			{
				FirstDisplayedScrollingRowIndex = rowIndex;
			}
			catch (InvalidOperationException)
			{
			}
		}
	}
}
