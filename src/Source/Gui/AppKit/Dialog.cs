using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// A modal dialog: its buttons' clicks go to OnControlClicked, its grids' selection changes to
	/// OnSelectedIndexChanged, and OnUpdateUI runs whenever the application is idle
	/// </summary>
	public class Dialog : Form
	{
		ToolTip mToolTip = new ToolTip();

		public string HelpSystemCSHID { get; set; }

		public DialogResult Run(IWin32Window owner)
		{
			return ShowDialog(owner);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			InitLocalizedStrings();
			OnDialogInit(e);
			System.Windows.Forms.Application.Idle += OnIdle;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			System.Windows.Forms.Application.Idle -= OnIdle;
			base.OnFormClosed(e);
		}

		void OnIdle(object sender, EventArgs e)
		{
			OnUpdateUI(null);
		}

		public virtual void InitLocalizedStrings()
		{
		}

		protected virtual void OnDialogInit(EventArgs e)
		{
			HookControls(this);
		}

		void HookControls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (c is Button)
					c.Click += delegate { OnControlClicked(c); };
				if (c is DataGridView)
					((DataGridView)c).SelectionChanged += delegate { OnSelectedIndexChanged(c); };
				HookControls(c);
			}
		}

		protected virtual bool OnControlClicked(Control c)
		{
			return false;
		}

		protected virtual void OnSelectedIndexChanged(Control c)
		{
			OnUpdateUI(c);
		}

		protected virtual void OnUpdateUI(Control c)
		{
		}

		protected void SetToolTip(Control c, string text)
		{
			mToolTip.SetToolTip(c, text);
		}

		protected void ClearList(DataGridView grid)
		{
			grid.Rows.Clear();
		}

		protected void AddRow(DataGridView grid, object[] values)
		{
			grid.Rows.Add(values);
		}

		/// <summary>
		/// Puts left and right, side by side in one parent, into the two panels of a splitter in their place
		/// </summary>
		protected CustomSplitContainer WrapInVerticalSplitter(Control left, Control right)
		{
			var splitter = new CustomSplitContainer();
			splitter.Bounds = Rectangle.Union(left.Bounds, right.Bounds);
			splitter.Anchor = left.Anchor | right.Anchor;
			splitter.SplitterDistance = right.Left - left.Left;
			left.Parent.Controls.Add(splitter);
			splitter.Panel1.Controls.Add(left);
			splitter.Panel2.Controls.Add(right);
			left.Dock = DockStyle.Fill;
			right.Dock = DockStyle.Fill;
			return splitter;
		}
	}
}
