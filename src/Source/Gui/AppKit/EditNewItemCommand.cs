/*
 * Titled New; GridViewPaneView handles it by inserting the editor's new-item XML.
 */
namespace TELTATRO.AppKit
{
	public class EditNewItemCommand : Command
	{
		public override string MenuTitle
		{
			get { return "New"; }
		}
	}
}
