/*
 * Points at a project folder and derives its parts on demand. The concept set file object is
 * created once and reused, while topic files are listed afresh on each enumeration.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TELTATRO.CatapultProjectKit
{
	/// <summary>
	/// A Catapult project folder; its topics are the Content folder's .htm files
	/// </summary>
	public class CatapultProject
	{
		CatapultGlobalConceptSetFile mGlobalConceptSetFile;

		public CatapultProject(string folder)
		{
			Folder = folder;
		}

		public string Folder { get; private set; }

		public CatapultGlobalConceptSetFile GlobalConceptSetFile
		{
			get { return mGlobalConceptSetFile ?? (mGlobalConceptSetFile = new CatapultGlobalConceptSetFile(this)); }
		}

		public IEnumerable<string> TopicFiles
		{
			get
			{
				string content = Path.Combine(Folder, "Content");
				if (!Directory.Exists(content))
					return Enumerable.Empty<string>();
				// The search is recursive; a missing Content folder gives an empty sequence
				// instead of an exception. A three-letter pattern such as *.htm also matches
				// longer extensions such as .html.
				return Directory.EnumerateFiles(content, "*.htm", SearchOption.AllDirectories);
			}
		}
	}
}
