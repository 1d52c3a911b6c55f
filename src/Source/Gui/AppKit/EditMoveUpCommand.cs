/*
 * Supplies the title Move Up, which also serves as its operation name.
 */
namespace TELTATRO.AppKit
{
	public class EditMoveUpCommand : Command
	{
		public override string MenuTitle
		{
			get { return "Move Up"; }
		}
	}
}
