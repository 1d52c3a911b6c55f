/*
 * Edits a SearchFilterSet XML document as a grid in which each SearchFilter element is a row with
 * Order, Name, Concepts and Comment columns. LoadData builds a SearchFilterOrder from the root's
 * children before the base load, and the Order column shows each node's one-based position in that
 * list. The move-up, move-down and reset-order commands each build a new SearchFilterOrder from
 * the current one and run it through a SearchFilterOrderChange inside an Operation. That change
 * writes the Order attributes and replaces Order. Clicking a Concepts cell opens a concept picker
 * whose result goes back through the grid's RunSetOperation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CatapultProjectUserInterfaceKit;
using TELTATRO.GridViewEditorKit;
using TELTATRO.XmlKit;

namespace TELTATRO.CatapultSearchFilterSetEditorKit
{
	/*
	 * <SearchFilterSet Version="1.0">
	 * 	<SearchFilter Name="Name" Concepts="Selected Concepts" />
	 *  ... more SearchFilter-s ...
	 * </SearchFilterSet>
	 * */
	public class CatapultSearchFilterSetEditor : GridViewEditor
	{
		/// <summary>
		/// Project given at construction; RunSelectDialog reads the global concept set from it and
		/// OnOpened passes it to the file wrapper.
		/// </summary>
		CatapultProject mProject;
		/// <summary>
		/// Created in OnOpened over the editor's Document, so it is null before the editor opens;
		/// RunSelectDialog reads a row's current concepts through it.
		/// </summary>
		CatapultSearchFilterSetFile mFile;

		public CatapultSearchFilterSetEditor(CatapultProject proj)
		{
			mProject = proj;
			HideExtension = true;
			SmallTypeImage = LoadSmallImageForExtension(CatapultSearchFilterSetFile.Extension);
			HelpSystemCSHID = "SearchFilterSet_Editor";
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		protected override GridViewPaneView CreateGridView()
		{
			return new CatapultSearchFilterSetEditorPaneView();
		}

		/// <summary>
		/// The new element has no Order attribute, so its position comes from its name. A second
		/// new row before renaming the first would repeat "NewFilter" and fail the uniqueness check
		/// in ValidateInput.
		/// </summary>
		public override string CreateNewItemSource()
		{
			XmlNodeCreator nodeCreator = new XmlNodeCreator("SearchFilter");
			nodeCreator.SetAttribute("Name", "NewFilter");
			nodeCreator.SetAttribute("Comment", "");
			return nodeCreator.ToString();
		}

		public override void Init()
		{
			base.Init();
		}

		protected override bool ValidateInput()
		{
			// Ends the active cell edit so the loop reads the values the user typed rather than
			// stale cell contents.
			EndEditing();
			bool ok = true;
			foreach (DataGridViewRow row in GridView.Rows)
			{
				// A non-string value becomes null here and is caught by the empty-text check
				// below.
				string name = row.Cells["Name"].Value as string;
				var nameColumn = GridView.Columns[row.Cells["Name"].ColumnIndex] as DataGridViewTextBoxColumn;

				// Each failing branch reports through UA, selects only the offending row and
				// breaks, so only the first bad row is reported.
				if (string.IsNullOrEmpty(name))
				{
					UA.Format(LocalizedStrings.Get(14, "{0} must contain text"), nameColumn.HeaderText);
					UA.ReportException();

					GridView.ClearSelection();
					row.Selected = true;
					ok = false;
					break;
				}
				else if (name.Length > nameColumn.MaxInputLength)
				{
					UA.Format(LocalizedStrings.Get(15, "\"{1}\" is longer than the allowed length of {2} characters for {0}"), nameColumn.HeaderText, name, nameColumn.MaxInputLength);
					UA.ReportException();

					GridView.ClearSelection();
					row.Selected = true;
					ok = false;
					break;
				}
				else
				{
					// Exact, case-sensitive comparison against every other row: "Alpha" and
					// "alpha" both pass, while two "NewFilter" rows fail.
					IEnumerable<DataGridViewRow> dupRowCollection = GridView.Rows.Cast<DataGridViewRow>().Where(qrow => qrow.Index != row.Index && (string)qrow.Cells["Name"].Value == name);
					if (dupRowCollection.Count() > 0)
					{
						UA.Format(LocalizedStrings.Get(16, "The {0} {1} is not unique"), nameColumn.HeaderText, string.Format("\"{0}\"", name));
						UA.ReportException();

						GridView.ClearSelection();
						row.Selected = true;
						ok = false;
						break;
					}
				}
			}
			return ok;
		}

		/// <summary>
		/// Takes a display row index, gathers every known concept, lets the user pick concepts for
		/// that row's node, then writes the choice to the cell and to the XML.
		/// </summary>
		public void RunSelectDialog(int displayRow)
		{
			// Determine the source XmlNode
			var displayNode = GridView.Rows[displayRow].Tag as XmlNode;

			// Create all keywords collection
			AutoCompleteStringCollection allKeywords = new AutoCompleteStringCollection();
			// A root editor that provides alinks has its cache refreshed and supplies the
			// concepts. Otherwise the project's global concept set is computed under a progress
			// dialog before concepts are collected from it.
			if (RootEditor is IAlinkProvider)
			{
				IAlinkProvider alinkProvider = RootEditor as IAlinkProvider;
				alinkProvider.UpdateAlinkCache(null);
				alinkProvider.CollectAlinkConcepts(allKeywords);
			}
			else
			{
				CatapultGlobalConceptSetFile globalConceptSetFile = Project.GlobalConceptSetFile;

				GlobalConceptSetComputer computer = new GlobalConceptSetComputer(globalConceptSetFile);

				var dlg = new ComputeGlobalConceptSetFileProgressDialog() { Computer = computer };
				dlg.Run(this);

				globalConceptSetFile.CollectAlinkConcepts(allKeywords);
			}

			// Create the dialog and pass the global keyword list and selected keywords
			using (SelectConceptsDialog dlg = new SelectConceptsDialog())
			{
				dlg.AllKeywords = allKeywords;
				dlg.SourceNode = displayNode;
				// The current selection is read from the node through mFile, so this needs
				// OnOpened to have run.
				dlg.KeywordList = mFile.GetConcepts(displayNode);

				// Cancelling leaves both the grid and the XML unchanged.
				if (dlg.Run(this) == DialogResult.Cancel)
				{
					return;
				}

				string selectedConcepts = dlg.KeywordList.ToString();
				GridView.Rows[displayRow].Cells["Concepts"].Value = selectedConcepts;

				// Update the Xml
				int srcIndex = GridView.DisplayIndex2SrcIndex(displayRow);
				GridView.RunSetOperation(srcIndex, "Concepts", selectedConcepts);
			} //dlg dispose (whether the Dialog succeeds or fails)
		}

		protected override void LoadColumns(GridViewPaneView view)
		{
			view.AddStandardTextColumn("Order", LocalizedStrings.Get(19, "Order"), true).AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			view.AddStandardTextColumn("Name", LocalizedStrings.Get(5, "Filter Name"), false, 150).DefaultCellStyle = DataGridViewHelper.CreateInfoTextCellStyle();
			view.AddStandardTextColumn("Concepts", LocalizedStrings.Get(6, "Concepts"), true, 150).DefaultCellStyle = DataGridViewHelper.CreateInfoTextCellStyle();
			view.AddStandardTextColumn("Comment", LocalizedStrings.Get(9, "Comment"), false, 150);
			
			// Clicking a cell in the Concepts column opens the concept dialog, and Name is
			// registered as a unique key column.
			LoadFillerColumn(view);

			view.CellClick += view_CellClick;
			
			view.UniqueKeyColumns.Add("Name");
		}

		public override object GetColumn(XmlNode root, string attribute)
		{
			return base.GetColumn(root, attribute);
		}

		public override bool IsRow(XmlNode root)
		{
			return root.Name == "SearchFilter";
		}

		protected override void OnOpened()
		{
			base.OnOpened();
			mFile = new CatapultSearchFilterSetFile(Project);
			mFile.Document = Document;
		}

		void view_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// A row index of -1 is a header click, which must not open the dialog.
			if (e.ColumnIndex == GridView.Columns["Concepts"].Index && e.RowIndex >= 0)
			{
				RunSelectDialog(e.RowIndex);
			}
		}

		protected override void BuildStandardToolStripItems(ToolStrip strip)
		{
			base.BuildStandardToolStripItems(strip);

			Command.AddSeparatorTo(strip);

			new EditMoveUpCommand().AddTo(this, strip);
			new EditMoveDownCommand().AddTo(this, strip);
			// The reset-order command goes on the toolbar only; the context menu gets just move up
			// and move down.
			new EditSearchFilterOrderCommand().AddTo(this, strip);
		}

		protected override void BuildContextMenu(ToolStrip strip)
		{
			base.BuildContextMenu(strip);

			Command.AddSeparatorTo(strip);

			new EditMoveUpCommand().AddTo(this, strip);
			new EditMoveDownCommand().AddTo(this, strip);
		}

		/// <summary>
		/// The current display order of the SearchFilter nodes. Changes replace it with a new
		/// instance rather than altering it, so a change can keep the old one for undo.
		/// </summary>
		public SearchFilterOrder Order { get; set;  }

		private List<XmlNode> SelectedOrderedNodes
		{
			get
			{
				// Build a list of the selected nodes in display order
				var xmlNodes = new List<XmlNode>(GridView.SelectedRows.Cast<DataGridViewRow>().Select(row => (XmlNode)row.Tag));
				xmlNodes.Sort((x, y) => Order.IndexOf(x).CompareTo(Order.IndexOf(y)));
				return xmlNodes;
			}
		}

		public CatapultProject Project
		{
			get { return mProject; }
		}

		public override string RegistryRoot
		{
			get { return "CatapultSearchFilterSetEditor"; }
		}

		public override string TypeLabel
		{
			get { return LocalizedStrings.Get(10, "SearchFilterSet Editor"); }
		}

		public override bool OnCommand(CommandContext cc)
		{
			if (cc.Command is EditMoveUpCommand)
			{
				return OnEditMoveUpCommand(cc);
			}
			else if (cc.Command is EditMoveDownCommand)
			{
				return OnEditMoveDownCommand(cc);
			}
			else if (cc.Command is EditSearchFilterOrderCommand)
			{
				return OnResetSearchFilterOrderCommand(cc);
			}

			return base.OnCommand(cc);
		}

		protected bool OnEditMoveUpCommand(CommandContext cc)
		{
			// Build a list of the selected nodes in display order
			var xmlNodes = SelectedOrderedNodes;

			if (cc.InUpdate)
			{
				// Enabled when something is selected, not every row is selected, and the topmost
				// selected node is not already first. Example: with four filters, selecting
				// positions 1 and 3 enables it, while selecting 0 and 2 disables it.
				cc.Enabled = xmlNodes.Count > 0 && xmlNodes.Count < Order.Count && Order.IndexOf(xmlNodes[0]) > 0;
				return true;
			}

			// The new order is built from a copy, and the change keeps the current Order for undo.
			var newOrder = new SearchFilterOrder(Order, xmlNodes, true);

			Operation op = StartOperation(cc.Command.OperationName);
			op.AddChange(new SearchFilterOrderChange(this, Order, newOrder));

			op.TryRunWithUI();

			return true;
		}

		protected bool OnEditMoveDownCommand(CommandContext cc)
		{
			// Build a list of the selected nodes in display order
			var xmlNodes = SelectedOrderedNodes;

			if (cc.InUpdate)
			{
				// Mirrors move up: the bottommost selected node must not already be at position
				// Count - 1.
				cc.Enabled = xmlNodes.Count > 0 && xmlNodes.Count < Order.Count && Order.IndexOf(xmlNodes[xmlNodes.Count - 1]) < Order.Count - 1;
				return true;
			}

			var newOrder = new SearchFilterOrder(Order, xmlNodes, false);

			Operation op = StartOperation(cc.Command.OperationName);
			op.AddChange(new SearchFilterOrderChange(this, Order, newOrder));

			op.TryRunWithUI();

			return true;
		}

		protected bool OnResetSearchFilterOrderCommand(CommandContext cc)
		{
			if (cc.InUpdate)
			{
				// Enable if there are other-than-null Order attributes
				cc.Enabled = false;
				// Enabled only when at least one node has a non-blank Order attribute, meaning
				// there is an explicit order to clear.
				foreach (XmlNode node in Order)
				{
					if (!XmlNodeWrapper.GetAttributeString(node, "Order", null, true).IsNullOrWhiteSpace())
					{
						cc.Enabled = true;
						break;
					}
				}
				return true;
			}

			// With resetOrder true the list becomes alphabetical by Name and Ordered is false, so
			// WriteToXml clears every Order attribute instead of writing positions.
			var newOrder = new SearchFilterOrder(Order, true);

			Operation op = StartOperation(cc.Command.OperationName);
			op.AddChange(new SearchFilterOrderChange(this, Order, newOrder));

			op.TryRunWithUI();

			return true;
		}

		#region FormatColumns
		public override object GetDisplayColumn(System.Xml.XmlNode root, string attribute)
		{
			if (attribute == "Order")
			{
				// Shown one-based: position 0 displays as 1, and a node missing from Order
				// displays as 0.
				return Order.IndexOf(root) + 1;
			}
			return base.GetDisplayColumn(root, attribute);
		}
		#endregion //FormatColumns

		protected override void LoadData(XmlNode root)
		{
			// Order must exist before the base load, because GetDisplayColumn reads it to fill the
			// Order column.
			Order = new SearchFilterOrder(root);

			base.LoadData(root);
		}
	}

}
