/*
 * Captures the fragment's element children at construction. Do moves them into the root and adds a
 * selected row for each; Undo removes both the rows and the nodes again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using TELTATRO.AppKit;

namespace TELTATRO.GridViewEditorKit
{
	/// <summary>
	/// Inserts the fragment's elements at srcIndex among the root's children (-1 appends), each with its row
	/// </summary>
	public class InsertGridViewEditorChange : Change
	{
		List<XmlNode> mNodes;
		int mSrcIndex;

		public InsertGridViewEditorChange(XmlDocumentFragment frag, int srcIndex)
		{
			// The nodes are copied to a list, since Do moves them out of the fragment.
			mNodes = frag.SelectNodes("*").Cast<XmlNode>().ToList();
			mSrcIndex = srcIndex;
		}

		public override void Do()
		{
			var editor = (GridViewEditor)Originator;
			XmlNode root = editor.Document.DocumentElement;
			// Clearing first leaves only the inserted rows selected.
			editor.GridView.ClearSelection();
			// With srcIndex 2 and three nodes, they go before children 2, 3 and 4 in turn, which
			// keeps their order.
			for (int i = 0; i < mNodes.Count; i++)
			{
				if (mSrcIndex < 0)
					root.AppendChild(mNodes[i]);
				else
					root.InsertBefore(mNodes[i], root.ChildNodes[mSrcIndex + i]);
				// Rows.Add appends at the end whatever the srcIndex, and the grid is not re-sorted
				// here.
				int rowIndex = editor.GridView.Rows.Add(editor.CreateRow(mNodes[i]));
				editor.GridView.Rows[rowIndex].Selected = true;
			}
		}

		public override void Undo()
		{
			var editor = (GridViewEditor)Originator;
			foreach (XmlNode node in mNodes)
			{
				editor.GridView.Rows.Remove(editor.GridView.RowOf(node));
				node.ParentNode.RemoveChild(node);
			}
		}
	}
}
