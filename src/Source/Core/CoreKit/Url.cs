using System;
using System.IO;

namespace TELTATRO.CoreKit
{
	/// <summary>
	/// A location; "resources:" names a path under the program's Resources folder
	/// </summary>
	public class Url
	{
		const string ResourcesScheme = "resources:";
		string mUrl;

		public Url(string url)
		{
			mUrl = url;
		}

		public string LocalPath
		{
			get
			{
				if (!mUrl.StartsWith(ResourcesScheme))
					return mUrl;
				return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", mUrl.Substring(ResourcesScheme.Length));
			}
		}
	}
}
