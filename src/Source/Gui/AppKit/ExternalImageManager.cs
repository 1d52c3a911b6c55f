using System.Drawing;
using System.Windows.Forms;

using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// Images that the program loads from files
	/// </summary>
	public class ExternalImageManager
	{
		public static ExternalImageManager Shared { get; } = new ExternalImageManager();

		public ImageList GetImageList(Url url)
		{
			var list = new ImageList();
			list.Images.Add(Image.FromFile(url.LocalPath));
			return list;
		}
	}
}
