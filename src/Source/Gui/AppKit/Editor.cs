/*
 * Base for editors of one XML file. Open loads the file and then calls the subclass's OnOpened.
 * Init hooks the application's Idle event so that every registered command item is re-queried and
 * enabled or disabled. Commands reach OnCommand in two ways: to run, from a clicked item, or with
 * InUpdate set, to report Enabled. Subclasses answer first and fall back to this base, which
 * handles Undo and Save. Operations built through StartOperation are pushed on UndoStack once they
 * complete.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// Edits one XML document: open, save, commands and undoable operations
	/// </summary>
	public abstract class Editor : UserControl
	{
		public XmlDocument Document { get; private set; }
		public string FilePath { get; private set; }
		public string HelpSystemCSHID { get; set; }
		public bool HideExtension { get; set; }
		public Image SmallTypeImage { get; set; }

		public abstract string RegistryRoot { get; }
		public abstract string TypeLabel { get; }

		internal List<ToolStripItem> CommandItems { get; } = new List<ToolStripItem>();
		internal Stack<Operation> UndoStack { get; } = new Stack<Operation>();
		internal Operation PendingOperation { get; set; }

		/// <summary>
		/// The outermost Editor among the parents, else this
		/// </summary>
		public Editor RootEditor
		{
			get
			{
				Editor root = this;
				// The walk continues after a match, so the outermost Editor wins rather than the
				// nearest.
				for (Control c = Parent; c != null; c = c.Parent)
				{
					if (c is Editor)
						root = (Editor)c;
				}
				return root;
			}
		}

		public virtual void Init()
		{
			System.Windows.Forms.Application.Idle += OnIdle;
		}

		protected override void Dispose(bool disposing)
		{
			// Idle is a static event, so it must be unhooked here; otherwise the handler would
			// keep a disposed editor referenced and updating.
			System.Windows.Forms.Application.Idle -= OnIdle;
			base.Dispose(disposing);
		}

		public void Open(string path)
		{
			FilePath = path;
			Document = new XmlDocument();
			Document.Load(path);
			OnOpened();
		}

		/// <summary>
		/// Writes the document when ValidateInput passes
		/// </summary>
		public void Save()
		{
			if (!ValidateInput())
				return;
			Document.Save(FilePath);
		}

		protected abstract void OnOpened();

		protected virtual bool ValidateInput()
		{
			return true;
		}

		protected Image LoadSmallImageForExtension(string ext)
		{
			// For ext ".flsfs" this loads Resources/Images/flsfs.bmp under the program's base
			// directory.
			return Image.FromFile(new Url("resources:Images/" + ext.TrimStart('.') + ".bmp").LocalPath);
		}

		/// <summary>
		/// A new operation, or the one being built when operations nest
		/// </summary>
		public Operation StartOperation(string name)
		{
			// A nested start returns the same pending operation and raises Nesting, so the
			// matching inner Run only unwinds one level.
			if (PendingOperation != null)
				PendingOperation.Nesting++;
			else
				PendingOperation = new Operation(this, name);
			return PendingOperation;
		}

		public virtual bool OnCommand(CommandContext cc)
		{
			if (cc.Command is EditUndoCommand)
			{
				if (cc.InUpdate)
					cc.Enabled = UndoStack.Count > 0;
				else
					UndoStack.Pop().Undo();
				return true;
			}
			if (cc.Command is FileSaveCommand)
			{
				if (!cc.InUpdate)
					Save();
				return true;
			}
			return false;
		}

		void OnIdle(object sender, EventArgs e)
		{
			foreach (ToolStripItem item in CommandItems)
			{
				var cc = new CommandContext((Command)item.Tag) { InUpdate = true };
				// An item stays enabled only if some handler claims the command and leaves Enabled
				// true.
				item.Enabled = OnCommand(cc) && cc.Enabled;
			}
		}
	}
}
