/*
 * Supplies the display text and image for a command tagged with the edit command group: a
 * localized menu title, a localized tooltip, and an image loaded by resource name.
 */
using TELTATRO.AppKit;
using TELTATRO.CatapultProjectKit;

namespace TELTATRO.CatapultSearchFilterSetEditorKit
{
	[EditCommandGroup]
	public class EditSearchFilterOrderCommand : Command
	{
		public override string MenuTitle
		{
		    get
		    {
		        return LocalizedStrings.Get(17, "Reset Search Order");
		    }
		}

		public override string ToolTipText
		{
		    get
		    {
		        return LocalizedStrings.Get(18, "Reset search order");
		    }
		}

		public override System.Drawing.Image Image
		{
		    get
		    {
		        // The image is looked up with the Editor type from AppKit rather than this
		        // command's own type.
		        return base.LoadImage(typeof(TELTATRO.AppKit.Editor), "EditResetSearchFilterCommand.Image");
		    }
		}
	}
}
