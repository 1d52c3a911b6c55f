/*
 * Removes one element from the document together with its grid row. It remembers both positions so
 * that Undo can put them back.
 */
using System.Xml;

using TELTATRO.AppKit;

namespace TELTATRO.GridViewEditorKit
{
	/// <summary>
	/// Deletes a node and its row; undo puts both back where they were
	/// </summary>
	public class DeleteGridViewEditorChange : Change
	{
		XmlNode mNode;
		int mSrcIndex;
		int mRowIndex;

		public DeleteGridViewEditorChange(XmlNode node)
		{
			mNode = node;
		}

		public override void Do()
		{
			GridViewPaneView view = ((GridViewEditor)Originator).GridView;
			mRowIndex = view.RowOf(mNode).Index;
			// These are taken before removal; the source index locates the node among the root's
			// children for InsertBefore in Undo.
			mSrcIndex = view.DisplayIndex2SrcIndex(mRowIndex);
			view.Rows.RemoveAt(mRowIndex);
			mNode.ParentNode.RemoveChild(mNode);
		}

		public override void Undo()
		{
			var editor = (GridViewEditor)Originator;
			XmlNode root = editor.Document.DocumentElement;
			// If mSrcIndex is past the last child, ChildNodes yields null and InsertBefore
			// appends.
			root.InsertBefore(mNode, root.ChildNodes[mSrcIndex]);
			editor.GridView.Rows.Insert(mRowIndex, editor.CreateRow(mNode));
		}
	}
}
