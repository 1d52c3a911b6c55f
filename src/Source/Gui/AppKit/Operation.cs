/*
 * Holds the changes of one undoable step and stamps each with its editor. On the outermost Run it
 * applies them and records the step on the editor's undo stack.
 */
using System;
using System.Collections.Generic;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// An undoable list of changes. Operations nest: only the outermost Run does the changes.
	/// </summary>
	public class Operation
	{
		Editor mEditor;
		List<Change> mChanges = new List<Change>();

		internal Operation(Editor editor, string name)
		{
			mEditor = editor;
			Name = name;
		}

		public string Name { get; private set; }

		internal int Nesting { get; set; }

		public void AddChange(Change change)
		{
			change.Originator = mEditor;
			mChanges.Add(change);
		}

		public void Run()
		{
			// With one nested start, the first Run takes Nesting from 1 to 0 and returns; the
			// second Run applies the changes.
			if (Nesting > 0)
			{
				Nesting--;
				return;
			}

			// This is cleared before the changes run, so a change that starts an operation begins
			// a fresh one.
			mEditor.PendingOperation = null;
			foreach (Change change in mChanges)
			{
				change.Do();
			}
			mEditor.UndoStack.Push(this);
		}

		public void TryRunWithUI()
		{
			try
			{
				Run();
			}
			catch (Exception e)
			{
				UA.Format("{0}", e.Message);
				UA.ReportException();
			}
		}

		public void Undo()
		{
			// Changes are undone from last to first, so later changes that built on earlier ones
			// are reverted first.
			for (int i = mChanges.Count - 1; i >= 0; i--)
			{
				mChanges[i].Undo();
			}
		}
	}
}
