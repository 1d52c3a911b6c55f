/*
 * Supplies the title Move Down, which also serves as its operation name.
 */
namespace TELTATRO.AppKit
{
	public class EditMoveDownCommand : Command
	{
		public override string MenuTitle
		{
			get { return "Move Down"; }
		}
	}
}
