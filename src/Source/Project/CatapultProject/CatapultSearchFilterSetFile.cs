/*
 * Ties a filter set document to its project and reads a filter element's semicolon-separated
 * concept list.
 */
using System.Xml;

using TELTATRO.CoreKit;
using TELTATRO.XmlKit;

namespace TELTATRO.CatapultProjectKit
{
	public class CatapultSearchFilterSetFile
	{
		public const string Extension = ".flsfs";

		public CatapultSearchFilterSetFile(CatapultProject project)
		{
			Project = project;
		}

		public CatapultProject Project { get; private set; }

		public XmlDocument Document { get; set; }

		/// <summary>
		/// The filter's Concepts attribute, one item a concept
		/// </summary>
		public StringList GetConcepts(XmlNode node)
		{
			// A missing attribute gives an empty list, and empty entries from doubled semicolons
			// are dropped.
			return new StringList(XmlNodeWrapper.GetAttributeString(node, "Concepts"));
		}
	}
}
