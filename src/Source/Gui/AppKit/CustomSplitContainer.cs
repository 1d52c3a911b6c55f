/*
 * A plain SplitContainer subclass with nothing added, used for Dialog's splitter wrapping.
 */
using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	public class CustomSplitContainer : SplitContainer
	{
	}
}
