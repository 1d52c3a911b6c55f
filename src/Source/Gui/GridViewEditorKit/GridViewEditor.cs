/*
 * Init must run before Open. It builds the grid through the subclass hooks CreateGridView and
 * LoadColumns, adds a context menu, and adds a toolbar of New, Delete, Undo and Save. OnOpened
 * then fills that grid. Each row's Tag holds its XmlNode, which the pane and the changes use to
 * map rows back to the document. Commands go to the grid first and fall back to Editor for Undo
 * and Save.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using TELTATRO.AppKit;
using TELTATRO.XmlKit;

namespace TELTATRO.GridViewEditorKit
{
	/// <summary>
	/// Shows the children of the document's root element as the rows of a grid, one column an attribute
	/// </summary>
	public abstract class GridViewEditor : Editor
	{
		public GridViewPaneView GridView { get; private set; }

		protected abstract GridViewPaneView CreateGridView();

		protected abstract void LoadColumns(GridViewPaneView view);

		public abstract string CreateNewItemSource();

		public abstract bool IsRow(XmlNode root);

		public override void Init()
		{
			base.Init();

			GridView = CreateGridView();
			GridView.Editor = this;
			GridView.Dock = DockStyle.Fill;
			LoadColumns(GridView);
			// The menu must exist before BuildContextMenu adds items to it.
			GridView.ContextMenuStrip = new ContextMenuStrip();
			BuildContextMenu(GridView.ContextMenuStrip);

			var strip = new ToolStrip();
			BuildStandardToolStripItems(strip);

			// The strip is added last and docks to the top first; the grid, added earlier, fills
			// the remaining space.
			Controls.Add(GridView);
			Controls.Add(strip);
		}

		protected virtual void BuildStandardToolStripItems(ToolStrip strip)
		{
			new EditNewItemCommand().AddTo(this, strip);
			new EditDeleteCommand().AddTo(this, strip);
			new EditUndoCommand().AddTo(this, strip);
			new FileSaveCommand().AddTo(this, strip);
		}

		protected virtual void BuildContextMenu(ToolStrip strip)
		{
			new EditDeleteCommand().AddTo(this, strip);
		}

		protected void LoadFillerColumn(GridViewPaneView view)
		{
			var column = new DataGridViewTextBoxColumn();
			column.Name = "Filler";
			column.HeaderText = "";
			column.ReadOnly = true;
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
			column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			view.Columns.Add(column);
		}

		protected override void OnOpened()
		{
			LoadData(Document.DocumentElement);
		}

		/// <summary>
		/// One row per child that IsRow, sorted by the first column
		/// </summary>
		protected virtual void LoadData(XmlNode root)
		{
			GridView.Rows.Clear();
			foreach (XmlNode node in root.ChildNodes)
			{
				if (IsRow(node))
					GridView.Rows.Add(CreateRow(node));
			}
			// Because of this sort, row order can differ from document order, which is why
			// DisplayIndex2SrcIndex maps rows back.
			GridView.Sort(GridView.Columns[0], ListSortDirection.Ascending);
		}

		public DataGridViewRow CreateRow(XmlNode node)
		{
			var row = new DataGridViewRow();
			// CreateCells gives the row one cell per grid column, so cells can be indexed by
			// column.Index.
			row.CreateCells(GridView);
			row.Tag = node;
			foreach (DataGridViewColumn column in GridView.Columns)
			{
				// The Filler column, and any column without a matching attribute, get a null
				// value.
				row.Cells[column.Index].Value = GetDisplayColumn(node, column.Name);
			}
			return row;
		}

		public void ReloadColumn(string name)
		{
			foreach (DataGridViewRow row in GridView.Rows)
			{
				row.Cells[name].Value = GetDisplayColumn((XmlNode)row.Tag, name);
			}
		}

		/// <summary>
		/// GetColumn is the stored value that edits are compared against; GetDisplayColumn is what
		/// cells show. Overriding them separately lets displayed text differ from stored text.
		/// </summary>
		public virtual object GetColumn(XmlNode root, string attribute)
		{
			return XmlNodeWrapper.GetAttributeString(root, attribute);
		}

		public virtual object GetDisplayColumn(XmlNode root, string attribute)
		{
			return GetColumn(root, attribute);
		}

		public void EndEditing()
		{
			GridView.EndEdit();
		}

		public override bool OnCommand(CommandContext cc)
		{
			// The grid handles New and Delete; any command it leaves unclaimed goes to Editor.
			return GridView.OnCommand(cc) || base.OnCommand(cc);
		}
	}
}
