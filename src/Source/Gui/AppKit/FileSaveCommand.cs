/*
 * Titled Save; Editor.OnCommand handles it by calling Save.
 */
namespace TELTATRO.AppKit
{
	public class FileSaveCommand : Command
	{
		public override string MenuTitle
		{
			get { return "Save"; }
		}
	}
}
