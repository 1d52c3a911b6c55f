/*
 * Compute rebuilds the project's global concept list from scratch by scanning the text of every
 * topic file.
 */
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace TELTATRO.CatapultProjectKit
{
	/// <summary>
	/// Collects the concepts that the project's topics mark with &lt;MadCap:concept term="A;B" /&gt;
	/// </summary>
	public class GlobalConceptSetComputer
	{
		/// <summary>
		/// Only double-quoted term values match, case-insensitively; group 1 holds the raw
		/// attribute text.
		/// </summary>
		static readonly Regex sConceptTerms = new Regex("<MadCap:concept\\s[^>]*term=\"([^\"]*)\"", RegexOptions.IgnoreCase);
		CatapultGlobalConceptSetFile mFile;

		public GlobalConceptSetComputer(CatapultGlobalConceptSetFile file)
		{
			mFile = file;
		}

		public void Compute()
		{
			mFile.Concepts.Clear();
			foreach (string topic in mFile.Project.TopicFiles)
			{
				foreach (Match match in sConceptTerms.Matches(File.ReadAllText(topic)))
				{
					// Example: term="A; B;;A" splits into "A", " B", "", "A", so A and B are each
					// added once.
					foreach (string term in WebUtility.HtmlDecode(match.Groups[1].Value).Split(';'))
					{
						if (term.Trim().Length > 0)
							mFile.Concepts.AddUnique(term.Trim());
					}
				}
			}
			// List.Sort with the default comparer orders the concepts by the current culture's
			// string comparison.
			mFile.Concepts.Sort();
		}
	}
}
