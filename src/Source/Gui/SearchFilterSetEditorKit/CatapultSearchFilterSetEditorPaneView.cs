/*
 * Grid view for the search filter set editor that keeps the editor's SearchFilterOrder in step
 * with grid edits. Delete, insert and Name edits each add a SearchFilterOrderChange to the same
 * Operation as the grid's own change, so one undo step reverts both.
 */
using System;
using System.Windows.Forms;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.GridViewEditorKit;

namespace TELTATRO.CatapultSearchFilterSetEditorKit
{
	public class CatapultSearchFilterSetEditorPaneView : GridViewPaneView
	{
		public CatapultSearchFilterSetEditorPaneView()
		{
		}

		public override bool OnCommand(CommandContext cc)
		{
			return base.OnCommand(cc);
		}

		protected override bool OnEditDeleteCommand(CommandContext cc)
		{
			if (!cc.InUpdate)
			{
				// Build an operation manually
				Operation op = OperationOriginator.StartOperation(cc.Command.OperationName);

				// Delete the Editor changes
				base.OnEditDeleteCommand(cc);

				// Then update the SearchFilterOrder
				var filterOrder = new SearchFilterOrder(((CatapultSearchFilterSetEditor)Editor).Order, false);
				// Each selected row's node is removed from a copy of the order in turn; the
				// display index is mapped to its source index to find the child node.
				foreach (DataGridViewRow row in SelectedRows)
				{
					int srcIndex = DisplayIndex2SrcIndex(row.Index);
					filterOrder = new SearchFilterOrder(filterOrder, Editor.Document.DocumentElement.ChildNodes[srcIndex]);
				}
				op.AddChange(new SearchFilterOrderChange((CatapultSearchFilterSetEditor)Editor, ((CatapultSearchFilterSetEditor)Editor).Order, filterOrder));

				// Run it
				op.Run();

				return true;
			}

			return base.OnEditDeleteCommand(cc);
		}

		protected override void RunInsertGridViewEditorChangeOperation(string opName, System.Xml.XmlDocumentFragment frag)
		{
			Operation op = OperationOriginator.StartOperation(opName);
			// The inserted fragment is placed in the order right after its alphabetical
			// predecessor by name, or first if none exists.
			op.AddChange(new InsertGridViewEditorChange(frag, -1));

			// Get a new filter order
			var filterOrder = new SearchFilterOrder(((CatapultSearchFilterSetEditor)Editor).Order, frag);
			op.AddChange(new SearchFilterOrderChange((CatapultSearchFilterSetEditor)Editor, ((CatapultSearchFilterSetEditor)Editor).Order, filterOrder));

			op.Run();
		}

		public override void RunSetOperation(int srcIndex, string prop, object value)
		{
			string pdesc = prop;
			if (Columns.Contains(prop))
			{
				pdesc = Columns[prop].HeaderText;
			}

			Operation op = OperationOriginator.StartOperation(LocalizedStrings.Get(20, "Set ") + pdesc);

			// A filter without an Order attribute is moved to its alphabetical place under the new
			// name; a filter with an Order attribute keeps its position.
			if (prop == "Name")
			{
				string newName = value != null ? value.ToString() : "";

				int orderIndex = ((CatapultSearchFilterSetEditor)Editor).Order.IndexOf(Editor.Document.DocumentElement.ChildNodes[srcIndex]);
				var renamedFilterOrder = new SearchFilterOrder(((CatapultSearchFilterSetEditor)Editor).Order, ((CatapultSearchFilterSetEditor)Editor).Order[orderIndex], newName);
				op.AddChange(new SearchFilterOrderChange((CatapultSearchFilterSetEditor)Editor, ((CatapultSearchFilterSetEditor)Editor).Order, renamedFilterOrder));
			}

			// The base set is added to the same operation before it runs.
			base.RunSetOperation(srcIndex, prop, value);

			op.TryRunWithUI();
		}
	}
}
