/*
 * Lets the user pick concepts by moving rows between an "All Concepts" grid filled from
 * AllKeywords and a "Selected Concepts" grid filled from KeywordList. Callers set those properties
 * before the dialog initializes, because OnDialogInit builds each grid's visible Keyword column
 * and hidden Term column and then loads both grids. The Add and Remove buttons, or a double-click
 * in the all-concepts grid, change mKeywordList, and the selected grid is then rebuilt from that
 * list. OnUpdateUI enables each button only while the first selected row of its source grid
 * carries a string Term.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace TELTATRO.CatapultSearchFilterSetEditorKit
{
	public partial class SelectConceptsDialog : Dialog
	{
		/// <summary>
		/// The selected concepts. It is the only source LoadCurrent reads, so it decides what
		/// mCurrent shows after every add or remove.
		/// </summary>
		private StringList mKeywordList = new StringList();
		/// <summary>
		/// Every concept offered, read once by LoadKeywords when the dialog initializes.
		/// </summary>
		private AutoCompleteStringCollection mAllKeywords = new AutoCompleteStringCollection();
		private XmlNode mSourceNode = null;
		private CustomSplitContainer mSplitter = null;

		#region Properties

		public AutoCompleteStringCollection AllKeywords
		{
		    get { return mAllKeywords; }
		    set { mAllKeywords = value; }
		}

		public StringList KeywordList
		{
		    get { return mKeywordList; }
		    set { mKeywordList = value; }
		}

		public XmlNode SourceNode
		{
		    get { return mSourceNode; }
		    set { mSourceNode = value; }
		}

		#endregion

		#region Constructor

		public SelectConceptsDialog()
		{
		    // 
		    // Required for Windows Form Designer support
		    // 
		    InitializeComponent();

		    //
		    // Hook up the splitter between the containing panel and the table control
		    //
		    if (Application.Shared != null)
		    {
		        // Without a shared Application the splitter is not created and mSplitter stays
		        // null.
		        mSplitter = WrapInVerticalSplitter(mLeftPanel, mCurrent);
		    }

		    // Help
		    HelpSystemCSHID = "Select_Concepts_for_Search_Filter_Dialog";

		    // Tooltips
		    SetToolTip(mAdd, LocalizedStrings.Get(12, "Add items"));
		    SetToolTip(mRemove, LocalizedStrings.Get(13, "Remove items"));
		}

		#endregion

		#region Overridden methods

		/// <summary>
		/// Replaces the designer's fixed texts with localized ones, keeping the designer text as
		/// each fallback.
		/// </summary>
		public override void InitLocalizedStrings()
		{
		    base.InitLocalizedStrings();

		    mCancel.Text = SharedStrings.DialogCancel;
		    mOK.Text = SharedStrings.DialogOK;
		    this.Text = LocalizedStrings.Get(4, "Select Concepts for Search Filter");
		    mCurrent.Text = LocalizedStrings.Get(11, "dataGridView1");
		    mKeywordsTable.Text = LocalizedStrings.Get(11, "dataGridView1");
		    groupBox1.Text = LocalizedStrings.Get(6, "Concepts");
		}

		/// <summary>
		/// Returns true to mark the Add and Remove clicks as handled; any other control goes to the
		/// base class.
		/// </summary>
		protected override bool OnControlClicked(Control c)
		{
		    if (c == mAdd)
		    {
		        AddKeywords();
		        return true;
		    }
		    if (c == mRemove)
		    {
		        RemoveKeywords();
		        return true;
		    }
		    return base.OnControlClicked(c);

		}

		protected override void OnDialogInit(EventArgs e)
		{
		    base.OnDialogInit(e);

		    mCurrent.BackgroundColor = Color.White;
		    mCurrent.GridColor = Color.White;
		    mKeywordsTable.BackgroundColor = Color.White;
		    mKeywordsTable.GridColor = Color.White;

		    mCurrent.AllowUserToAddRows = false;
		    mCurrent.AllowUserToDeleteRows = false;
		    mCurrent.AllowUserToOrderColumns = false;
		    mCurrent.AllowUserToResizeColumns = true;
		    mCurrent.AllowUserToResizeRows = false;
		    mCurrent.MultiSelect = true;
		    mCurrent.RowHeadersVisible = false;
		    mCurrent.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

		    // Each grid has a shown Keyword column and a hidden Term column. The Term cell carries
		    // the value that the add, remove and enable checks read through Cells["Term"], so both
		    // columns must exist before the grids are loaded.
		    var selectedKeywordColumn = new DataGridViewTextBoxColumn();
		    selectedKeywordColumn.Name = "Keyword";
		    selectedKeywordColumn.HeaderText = LocalizedStrings.Get(1, "Selected Concepts");
		    selectedKeywordColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		    selectedKeywordColumn.Resizable = DataGridViewTriState.True;
		    selectedKeywordColumn.ReadOnly = true;
		    mCurrent.Columns.Add(selectedKeywordColumn);

		    var selectedTermColumn = new DataGridViewTextBoxColumn();
		    selectedTermColumn.Name = "Term";
		    selectedTermColumn.Visible = false;
		    mCurrent.Columns.Add(selectedTermColumn);

		    mKeywordsTable.AllowUserToAddRows = false;
		    mKeywordsTable.AllowUserToDeleteRows = false;
		    mKeywordsTable.AllowUserToOrderColumns = false;
		    mKeywordsTable.AllowUserToResizeColumns = true;
		    mKeywordsTable.AllowUserToResizeRows = false;
		    mKeywordsTable.MultiSelect = true;
		    mKeywordsTable.RowHeadersVisible = false;
		    mKeywordsTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		    // A double-click takes the same path as the Add button. Rows with no string Term are
		    // skipped by AddKeywords.
		    mKeywordsTable.DoubleClick += delegate (object sender, EventArgs args) { OnControlClicked(mAdd); };

		    var allKeywordColumn = new DataGridViewTextBoxColumn();
		    allKeywordColumn.Name = "Keyword";
		    allKeywordColumn.HeaderText = LocalizedStrings.Get(2, "All Concepts");
		    allKeywordColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		    allKeywordColumn.Resizable = DataGridViewTriState.True;
		    allKeywordColumn.ReadOnly = true;
		    mKeywordsTable.Columns.Add(allKeywordColumn);

		    var allTermColumn = new DataGridViewTextBoxColumn();
		    allTermColumn.Name = "Term";
		    allTermColumn.Visible = false;
		    mKeywordsTable.Columns.Add(allTermColumn);

		    LoadCurrent();
		    LoadKeywords();
		    SetupButtonImages();
		}

		protected override void OnSelectedIndexChanged(Control c)
		{
		    // Selection changes in the all-concepts grid return early and never reach the base
		    // handler.
		    if (c == mKeywordsTable)
		    {
		        return;
		    }
		    base.OnSelectedIndexChanged(c);
		}

		protected override void OnUpdateUI(Control c)
		{
		    base.OnUpdateUI(c);

		    // Only the first selected row is checked. The "(No concepts found)" row has a null
		    // Term, so selecting it leaves Add disabled.
		    mAdd.Enabled = (mKeywordsTable.SelectedRows.Count > 0
		                    && mKeywordsTable.SelectedRows[0].Cells["Term"].Value is string);
		    mRemove.Enabled = (mCurrent.SelectedRows.Count > 0
		                       && mCurrent.SelectedRows[0].Cells["Term"].Value is string);
		}

		#endregion

		#region Keywords Handlers

		protected void AddKeywords()
		{
		    // Rows whose Term is not a string, such as the placeholder, are skipped.
		    foreach (DataGridViewRow row in mKeywordsTable.SelectedRows)
		    {
		        string v = row.Cells["Term"].Value as string;
		        if (v == null)
		        {
		            continue;
		        }
		        // AddUnique keeps the list free of repeats. If the list holds "alpha" and the user
		        // adds "alpha" and "beta", the list becomes alpha, beta, and LoadCurrent then
		        // shows two rows.
		        mKeywordList.AddUnique(v);
		        mKeywordsTable.Rows.Remove(row);
		        mCurrent.Rows.Add(row);
		    }

		    // Rebuilds mCurrent from mKeywordList, so the grid matches the list and not the rows
		    // moved into it.
		    LoadCurrent();
		    OnUpdateUI(mCurrent);
		}

		protected void LoadCurrent()
		{
		    ClearList(mCurrent);
		    foreach (string keyword in mKeywordList)
		    {
		        // The keyword fills both the shown and the hidden column.
		        AddRow(mCurrent, new object[] { keyword, keyword });
		    }
		}

		protected void LoadKeywords()
		{
		    foreach (string keyword in mAllKeywords)
		    {
		        AddRow(mKeywordsTable, new object[] { keyword, keyword });
		    }

		    if (mAllKeywords.Count == 0)
		    {
		        // With no concepts at all, one placeholder row is shown. Its null Term keeps it
		        // from being added.
		        AddRow(mKeywordsTable, new object[] { LocalizedStrings.Get(3, "(No concepts found)"), null });
		    }
		}

		protected void RemoveKeywords()
		{
		    foreach (DataGridViewRow row in mCurrent.SelectedRows)
		    {
		        string v = row.Cells["Term"].Value as string;
		        if (v == null)
		        {
		            continue;
		        }
		        // RemoveAll drops every copy of the term from the list, not only one.
		        mKeywordList.RemoveAll(v);
		        mCurrent.Rows.Remove(row);
		        mKeywordsTable.Rows.Add(row);
		    }

		    LoadCurrent();
		    OnUpdateUI(mCurrent);
		}

		#endregion

		#region Extensions

		protected void SetupButtonImages()
		{
		    // Each button uses image 0 of the list loaded from its resource.
		    mAdd.ImageList = ExternalImageManager.Shared.GetImageList(new Url("resources:Images/MoveRight.bmp"));
		    mAdd.ImageIndex = 0;

		    mRemove.ImageList = ExternalImageManager.Shared.GetImageList(new Url("resources:Images/MoveLeft.bmp"));
		    mRemove.ImageIndex = 0;
		}

		#endregion
	} // End of Form
}
