/*
 * Fixed English captions for dialog OK and Cancel buttons.
 */
namespace TELTATRO.AppKit
{
	public static class SharedStrings
	{
		public static string DialogOK
		{
			get { return "OK"; }
		}

		public static string DialogCancel
		{
			get { return "Cancel"; }
		}
	}
}
