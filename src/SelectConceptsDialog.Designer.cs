using System.ComponentModel;
using System.Windows.Forms;
using TELTATRO.AppKit;
using System.Drawing;
using System.Drawing.Text;

namespace TELTATRO.CatapultSearchFilterSetEditorKit
{
	partial class SelectConceptsDialog
	{
	    /// <summary>
	    /// Required designer variable.
	    /// </summary>
	    private IContainer components = null;
	    private Button mCancel;
	    private Button mOK;
	    private CustomDataGridView mCurrent;
	    private Button mAdd;
	    private Button mRemove;
	    private Panel mLeftPanel;
	    private CustomDataGridView mKeywordsTable;
	    private GroupBox groupBox1;

	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	    protected override void Dispose(bool disposing)
	    {
	        if(disposing && (components != null))
	        {
	            components.Dispose();
	        }
	        base.Dispose(disposing);
	    }

	    #region Windows Form Designer generated code

	    /// <summary>
	    /// Required method for Designer support - do not modify
	    /// the contents of this method with the code editor.
	    /// </summary>
	    private void InitializeComponent()
	    {
	        mCancel = new System.Windows.Forms.Button();
	        mOK = new System.Windows.Forms.Button();
	        mCurrent = new TELTATRO.AppKit.CustomDataGridView();
	        mAdd = new System.Windows.Forms.Button();
	        mRemove = new System.Windows.Forms.Button();
	        mLeftPanel = new System.Windows.Forms.Panel();
	        mKeywordsTable = new TELTATRO.AppKit.CustomDataGridView();
	        groupBox1 = new GroupBox();
	        ((ISupportInitialize)(mCurrent)).BeginInit();
	        mLeftPanel.SuspendLayout();
	        ((ISupportInitialize)(mKeywordsTable)).BeginInit();
	        groupBox1.SuspendLayout();
	        SuspendLayout();
	        // 
	        // mCancel
	        // 
	        mCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
	        mCancel.DialogResult = DialogResult.Cancel;
	        mCancel.Location = new System.Drawing.Point(331, 211);
	        mCancel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
	        mCancel.Name = "mCancel";
	        mCancel.Size = new System.Drawing.Size(79, 23);
	        mCancel.TabIndex = 3;
	        mCancel.Text = "Cancel";
	        // 
	        // mOK
	        // 
	        mOK.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
	        mOK.DialogResult = DialogResult.OK;
	        mOK.Location = new System.Drawing.Point(246, 211);
	        mOK.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
	        mOK.Name = "mOK";
	        mOK.Size = new System.Drawing.Size(79, 23);
	        mOK.TabIndex = 2;
	        mOK.Text = "OK";
	        // 
	        // mCurrent
	        // 
	        mCurrent.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
	        mCurrent.AutoCommitCheckBoxes = false;
	        mCurrent.AutoPatchHeaderCellsWithNonBreakingSpaces = true;
	        mCurrent.AutoSaveSettings = true;
	        mCurrent.AutoSelectOnRightClick = true;
	        mCurrent.BackgroundColor = Color.White;
	        mCurrent.BorderColor = Color.DarkGray;
	        mCurrent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
	        mCurrent.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
	        mCurrent.DisplayRowIndeces = false;
	        mCurrent.HandleClipboardCommands = true;
	        mCurrent.InLoadValue = 0;
	        mCurrent.KeySearchColumnIndex = 0;
	        mCurrent.ListValueColumn = null;
	        mCurrent.Location = new System.Drawing.Point(217, 17);
	        mCurrent.Name = "mCurrent";
	        mCurrent.RemoveRowsOnDelete = false;
	        mCurrent.RemoveSelectedRowsOnDelete = false;
	        StringFormat stringFormat1 = new StringFormat();
	        stringFormat1.Alignment = StringAlignment.Far;
	        stringFormat1.HotkeyPrefix = HotkeyPrefix.None;
	        stringFormat1.LineAlignment = StringAlignment.Center;
	        stringFormat1.Trimming = StringTrimming.Character;
	        mCurrent.RowIndexFormat = stringFormat1;
	        mCurrent.RowIndexFormatRightMargin = 5;
	        mCurrent.SaveColumnOrder = true;
	        mCurrent.SaveUniqueColumnOrder = true;
	        mCurrent.ShowColumnHeaderContextMenu = false;
	        mCurrent.Size = new System.Drawing.Size(172, 170);
	        mCurrent.SupportsFind = false;
	        mCurrent.SupportsReplace = false;
	        mCurrent.SyncXml = false;
	        mCurrent.SyncXmlChild = "Node";
	        mCurrent.SyncXmlFromChildValues = false;
	        mCurrent.SyncXmlRoot = "Root";
	        mCurrent.TabIndex = 1;
	        mCurrent.Text = "dataGridView1";
	        mCurrent.UpdateSelectedCheckBoxesInBulk = false;
	        mCurrent.WithinInit = false;
	        // 
	        // mAdd
	        // 
	        mAdd.Anchor = ((AnchorStyles)(AnchorStyles.Right));
	        mAdd.Location = new System.Drawing.Point(171, 64);
	        mAdd.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
	        mAdd.Name = "mAdd";
	        mAdd.Size = new System.Drawing.Size(31, 23);
	        mAdd.TabIndex = 1;
	        // 
	        // mRemove
	        // 
	        mRemove.Anchor = ((AnchorStyles)(AnchorStyles.Right));
	        mRemove.Location = new System.Drawing.Point(171, 91);
	        mRemove.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
	        mRemove.Name = "mRemove";
	        mRemove.Size = new System.Drawing.Size(31, 23);
	        mRemove.TabIndex = 2;
	        // 
	        // mLeftPanel
	        // 
	        mLeftPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Top) | AnchorStyles.Left)));
	        mLeftPanel.Controls.Add(mKeywordsTable);
	        mLeftPanel.Controls.Add(mAdd);
	        mLeftPanel.Controls.Add(mRemove);
	        mLeftPanel.Location = new System.Drawing.Point(6, 17);
	        mLeftPanel.Name = "mLeftPanel";
	        mLeftPanel.Size = new System.Drawing.Size(205, 170);
	        mLeftPanel.TabIndex = 0;
	        // 
	        // mKeywordsTable
	        // 
	        mKeywordsTable.Anchor = ((AnchorStyles)((((AnchorStyles.Bottom | AnchorStyles.Top) | AnchorStyles.Left) | AnchorStyles.Right)));
	        mKeywordsTable.AutoCommitCheckBoxes = false;
	        mKeywordsTable.AutoPatchHeaderCellsWithNonBreakingSpaces = true;
	        mKeywordsTable.AutoSaveSettings = true;
	        mKeywordsTable.AutoSelectOnRightClick = true;
	        mKeywordsTable.BackgroundColor = Color.White;
	        mKeywordsTable.BorderColor = Color.DarkGray;
	        mKeywordsTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
	        mKeywordsTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
	        mKeywordsTable.DisplayRowIndeces = false;
	        mKeywordsTable.HandleClipboardCommands = true;
	        mKeywordsTable.InLoadValue = 0;
	        mKeywordsTable.KeySearchColumnIndex = 0;
	        mKeywordsTable.ListValueColumn = null;
	        mKeywordsTable.Location = new System.Drawing.Point(0, 0);
	        mKeywordsTable.Name = "mKeywordsTable";
	        mKeywordsTable.RemoveRowsOnDelete = false;
	        mKeywordsTable.RemoveSelectedRowsOnDelete = false;
	        StringFormat stringFormat2 = new StringFormat();
	        stringFormat2.Alignment = StringAlignment.Far;
	        stringFormat2.HotkeyPrefix = HotkeyPrefix.None;
	        stringFormat2.LineAlignment = StringAlignment.Center;
	        stringFormat2.Trimming = StringTrimming.Character;
	        mKeywordsTable.RowIndexFormat = stringFormat2;
	        mKeywordsTable.RowIndexFormatRightMargin = 5;
	        mKeywordsTable.SaveColumnOrder = true;
	        mKeywordsTable.SaveUniqueColumnOrder = true;
	        mKeywordsTable.ShowColumnHeaderContextMenu = false;
	        mKeywordsTable.Size = new System.Drawing.Size(165, 170);
	        mKeywordsTable.SupportsFind = false;
	        mKeywordsTable.SupportsReplace = false;
	        mKeywordsTable.SyncXml = false;
	        mKeywordsTable.SyncXmlChild = "Node";
	        mKeywordsTable.SyncXmlFromChildValues = false;
	        mKeywordsTable.SyncXmlRoot = "Root";
	        mKeywordsTable.TabIndex = 0;
	        mKeywordsTable.Text = "dataGridView1";
	        mKeywordsTable.UpdateSelectedCheckBoxesInBulk = false;
	        mKeywordsTable.WithinInit = false;
	        // 
	        // groupBox1
	        // 
	        groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Bottom | AnchorStyles.Top) | AnchorStyles.Left)
	                                             | AnchorStyles.Right)));
	        groupBox1.Controls.Add(mLeftPanel);
	        groupBox1.Controls.Add(mCurrent);
	        groupBox1.Location = new System.Drawing.Point(12, 12);
	        groupBox1.Name = "groupBox1";
	        groupBox1.Size = new System.Drawing.Size(395, 193);
	        groupBox1.TabIndex = 0;
	        groupBox1.TabStop = false;
	        groupBox1.Text = "Concepts";
	        // 
	        // SelectConceptsDialog
	        // 
	        AcceptButton = mOK;
	        CancelButton = mCancel;
	        ClientSize = new System.Drawing.Size(422, 244);
	        Controls.Add(mOK);
	        Controls.Add(mCancel);
	        Controls.Add(groupBox1);
	        MinimizeBox = false;
	        MinimumSize = new System.Drawing.Size(342, 193);
	        Name = "SelectConceptsDialog";
	        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
	        Text = "Select Concepts for Search Filter";
	        ((ISupportInitialize)(mCurrent)).EndInit();
	        mLeftPanel.ResumeLayout(false);
	        ((ISupportInitialize)(mKeywordsTable)).EndInit();
	        groupBox1.ResumeLayout(false);
	        ResumeLayout(false);
	    }

	    #endregion
	}
}
