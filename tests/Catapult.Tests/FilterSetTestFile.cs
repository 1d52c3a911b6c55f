using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using TELTATRO;
using TELTATRO.AppKit;
using TELTATRO.CatapultSearchFilterSetEditorKit;
using TELTATRO.XmlKit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Catapult.Tests
{
	/// <summary>
	/// A project folder with a filter set file, opened as Program opens it, in a shown window
	/// </summary>
	sealed class FilterSetTestFile : IDisposable
	{
		/// <summary>
		/// Each instance gets its own random temporary folder, which Dispose deletes.
		/// </summary>
		public FilterSetTestFile(string filters)
		{
			Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Folder);
			FilePath = Path.Combine(Folder, "Filters.flsfs");
			File.WriteAllText(FilePath, "<SearchFilterSet Version=\"1.0\">" + filters + "</SearchFilterSet>");
			Editor = Program.OpenEditor(Folder, FilePath);
			// The form is shown and pending messages are handled, so the grid's rows and selection
			// exist before a test acts.
			Editor.FindForm().Show();
			System.Windows.Forms.Application.DoEvents();
		}

		public string Folder { get; private set; }
		public string FilePath { get; private set; }
		public CatapultSearchFilterSetEditor Editor { get; private set; }

		public DataGridView Grid
		{
			get { return Editor.GridView; }
		}

		public string RowNames
		{
			get { return string.Join(",", Grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells["Name"].Value)); }
		}

		/// <summary>
		/// The attribute of each filter in the document, in document order
		/// </summary>
		public string Attributes(string name)
		{
			return string.Join(",", Editor.Document.DocumentElement.ChildNodes.Cast<XmlNode>().Select(node => XmlNodeWrapper.GetAttributeString(node, name)));
		}

		public void Select(params int[] rows)
		{
			Grid.ClearSelection();
			foreach (int row in rows)
			{
				Grid.Rows[row].Selected = true;
			}
		}

		/// <summary>
		/// Clicks the item of the tool strip or the grid's context menu as the user does
		/// </summary>
		public void Click(string title, bool inContextMenu = false)
		{
			// Single throws unless there is exactly one tool strip and exactly one item with the
			// title.
			ToolStrip strip = inContextMenu ? Grid.ContextMenuStrip : Editor.Controls.OfType<ToolStrip>().Single();
			strip.Items.Cast<ToolStripItem>().Single(item => item.Text == title).PerformClick();
		}

		public bool IsEnabled(Command command)
		{
			// InUpdate asks only for the enabled state without running the command; false also
			// when the editor does not handle it.
			var cc = new CommandContext(command) { InUpdate = true };
			return Editor.OnCommand(cc) && cc.Enabled;
		}

		/// <summary>
		/// Types the text into the cell as the user does
		/// </summary>
		public void Edit(int row, string column, string text)
		{
			Grid.CurrentCell = Grid.Rows[row].Cells[column];
			Grid.BeginEdit(true);
			Grid.EditingControl.Text = text;
			// EndEdit commits the typed value as leaving the cell does.
			Grid.EndEdit();
		}

		/// <summary>
		/// Runs the action; the first modal T that it opens is handed to the handler, which must close it.
		/// What the handler throws closes the form and is thrown here.
		/// </summary>
		public static bool Answer<T>(Action action, Action<T> handler) where T : Form
		{
			bool answered = false;
			Exception failure = null;
			// The action blocks inside the modal loop, and this Windows Forms timer ticks on the
			// same thread within that loop. A handler that never closes the form hangs the test.
			using (var timer = new Timer { Interval = 50 })
			{
				timer.Tick += delegate
				{
					T form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
					if (form != null && !answered)
					{
						// Set before anything else, so no later tick hands the same or another
						// form to the handler.
						answered = true;
						timer.Stop();
						try
						{
							handler(form);
						}
						catch (Exception e)
						{
							// Kept and thrown after the action returns, instead of escaping from
							// the Tick handler into the modal loop.
							failure = e;
							form.Close();
						}
					}
				};
				timer.Start();
				action();
			}
			if (failure != null)
				throw failure;
			// False when the action returned without opening a modal T.
			return answered;
		}

		public void Dispose()
		{
			// The form is disposed before its folder is deleted.
			Editor.FindForm().Dispose();
			Directory.Delete(Folder, true);
		}
	}
}
