/*
 * Supplies the Delete title; GridViewPaneView recognizes this command by its type.
 */
namespace TELTATRO.AppKit
{
	public class EditDeleteCommand : Command
	{
		public override string MenuTitle
		{
			get { return "Delete"; }
		}
	}
}
