using System.Xml;

using TELTATRO.AppKit;
using TELTATRO.XmlKit;

namespace TELTATRO.GridViewEditorKit
{
	/// <summary>
	/// Sets an attribute and shows it in its row; undo restores the old value
	/// </summary>
	public class SetGridViewEditorChange : Change
	{
		XmlNode mNode;
		string mName;
		object mValue;
		string mOldValue;

		public SetGridViewEditorChange(XmlNode node, string name, object value)
		{
			mNode = node;
			mName = name;
			mValue = value;
		}

		public override void Do()
		{
			mOldValue = XmlNodeWrapper.GetAttributeString(mNode, mName);
			Set(mValue);
		}

		public override void Undo()
		{
			Set(mOldValue);
		}

		void Set(object value)
		{
			var editor = (GridViewEditor)Originator;
			XmlNodeWrapper.SetAttribute(mNode, mName, value);
			editor.GridView.RowOf(mNode).Cells[mName].Value = editor.GetDisplayColumn(mNode, mName);
		}
	}
}
