/*
 * Keeps the grid in step with the editor's document. Each row's Tag is its XmlNode, and every add,
 * delete and cell edit is wrapped in an operation on the editor so it can be undone. New items
 * come from the editor's XML source, and their UniqueKeyColumns values are suffixed until no row
 * shares them. After a cell edit, the new value is compared with the node's stored value, and only
 * a real difference becomes a Set operation.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using TELTATRO.AppKit;
using TELTATRO.XmlKit;

namespace TELTATRO.GridViewEditorKit
{
	/// <summary>
	/// The grid of a GridViewEditor. Rows are added, deleted and edited only through operations.
	/// </summary>
	public class GridViewPaneView : CustomDataGridView
	{
		public GridViewPaneView()
		{
			// Rows come only from the document, so the grid's own adding and deleting of rows is
			// turned off.
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		}

		public GridViewEditor Editor { get; set; }

		public Editor OperationOriginator
		{
			get { return Editor; }
		}

		/// <summary>
		/// Columns whose value a new item must not share with another row
		/// </summary>
		public List<string> UniqueKeyColumns { get; } = new List<string>();

		public DataGridViewTextBoxColumn AddStandardTextColumn(string name, string header, bool readOnly, int width = 100)
		{
			var column = new DataGridViewTextBoxColumn();
			column.Name = name;
			column.HeaderText = header;
			column.ReadOnly = readOnly;
			column.Width = width;
			Columns.Add(column);
			return column;
		}

		/// <summary>
		/// The index of the row's node among the document element's children
		/// </summary>
		public int DisplayIndex2SrcIndex(int row)
		{
			// This is a linear scan; it returns -1 when the node is no longer a child of the root.
			return Editor.Document.DocumentElement.ChildNodes.Cast<XmlNode>().ToList().IndexOf((XmlNode)Rows[row].Tag);
		}

		public DataGridViewRow RowOf(XmlNode node)
		{
			// First throws when no row holds the node.
			return Rows.Cast<DataGridViewRow>().First(row => row.Tag == node);
		}

		public virtual bool OnCommand(CommandContext cc)
		{
			if (cc.Command is EditDeleteCommand)
			{
				return OnEditDeleteCommand(cc);
			}
			if (cc.Command is EditNewItemCommand)
			{
				if (!cc.InUpdate)
				{
					XmlDocumentFragment frag = Editor.Document.CreateDocumentFragment();
					// The fragment belongs to the editor's document, so its parsed nodes can be
					// moved into the root without importing.
					frag.InnerXml = Editor.CreateNewItemSource();
					MakeKeysUnique(frag);
					RunInsertGridViewEditorChangeOperation(cc.Command.OperationName, frag);
				}
				return true;
			}
			return false;
		}

		void MakeKeysUnique(XmlDocumentFragment frag)
		{
			foreach (XmlNode node in frag.SelectNodes("*"))
			{
				foreach (string key in UniqueKeyColumns)
				{
					string value = XmlNodeWrapper.GetAttributeString(node, key);
					string unique = value;
					// Example: rows already hold "Filter" and "Filter1", so "Filter" tries
					// "Filter1", then "Filter2", and keeps that. Suffixes always attach to the
					// original value.
					for (int n = 1; Rows.Cast<DataGridViewRow>().Any(row => Equals(row.Cells[key].Value, unique)); n++)
					{
						unique = value + n;
					}
					XmlNodeWrapper.SetAttribute(node, key, unique);
				}
			}
		}

		protected virtual bool OnEditDeleteCommand(CommandContext cc)
		{
			if (cc.InUpdate)
			{
				cc.Enabled = SelectedRows.Count > 0;
				return true;
			}

			// All selected rows go into one operation, so a single Undo restores the whole
			// selection.
			Operation op = OperationOriginator.StartOperation(cc.Command.OperationName);
			foreach (DataGridViewRow row in SelectedRows)
			{
				op.AddChange(new DeleteGridViewEditorChange((XmlNode)row.Tag));
			}
			op.Run();
			return true;
		}

		protected virtual void RunInsertGridViewEditorChangeOperation(string opName, XmlDocumentFragment frag)
		{
			Operation op = OperationOriginator.StartOperation(opName);
			// An index of -1 appends the new elements after the root's existing children.
			op.AddChange(new InsertGridViewEditorChange(frag, -1));
			op.Run();
		}

		public virtual void RunSetOperation(int srcIndex, string prop, object value)
		{
			Operation op = OperationOriginator.StartOperation("Set " + prop);
			// srcIndex counts all of the root's child nodes, matching DisplayIndex2SrcIndex, which
			// also uses ChildNodes.
			op.AddChange(new SetGridViewEditorChange(Editor.Document.DocumentElement.ChildNodes[srcIndex], prop, value));
			op.Run();
		}

		/// <summary>
		/// A value that the user edits is set through RunSetOperation
		/// </summary>
		protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
		{
			base.OnCellEndEdit(e);
			string prop = Columns[e.ColumnIndex].Name;
			object value = this[e.ColumnIndex, e.RowIndex].Value;
			// The edited value is compared with the stored GetColumn value, so leaving a cell
			// unchanged adds no undo step.
			if (!Equals(value, Editor.GetColumn((XmlNode)Rows[e.RowIndex].Tag, prop)))
			{
				RunSetOperation(DisplayIndex2SrcIndex(e.RowIndex), prop, value);
			}
		}
	}
}
