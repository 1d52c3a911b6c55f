using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	public abstract class Command
	{
		public abstract string MenuTitle { get; }

		public virtual string ToolTipText
		{
			get { return MenuTitle; }
		}

		public virtual Image Image
		{
			get { return null; }
		}

		/// <summary>
		/// The name of the undoable operation that the command runs
		/// </summary>
		public string OperationName
		{
			get { return MenuTitle; }
		}

		protected Image LoadImage(Type type, string name)
		{
			return new Bitmap(type.Assembly.GetManifestResourceStream(name));
		}

		public static void AddSeparatorTo(ToolStrip strip)
		{
			strip.Items.Add(new ToolStripSeparator());
		}

		/// <summary>
		/// Adds an item that runs this command in the editor; the editor keeps the item's Enabled current
		/// </summary>
		public void AddTo(Editor editor, ToolStrip strip)
		{
			EventHandler click = delegate { editor.OnCommand(new CommandContext(this)); };
			ToolStripItem item;
			if (strip is ContextMenuStrip)
				item = new ToolStripMenuItem(MenuTitle, Image, click);
			else
				item = new ToolStripButton(MenuTitle, Image, click);
			item.ToolTipText = ToolTipText;
			item.Tag = this;
			strip.Items.Add(item);
			editor.CommandItems.Add(item);
		}
	}
}
