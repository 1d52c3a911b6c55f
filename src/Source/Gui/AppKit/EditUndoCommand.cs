/*
 * Titled Undo; Editor.OnCommand handles it by undoing the latest completed operation.
 */
namespace TELTATRO.AppKit
{
	public class EditUndoCommand : Command
	{
		public override string MenuTitle
		{
			get { return "Undo"; }
		}
	}
}
