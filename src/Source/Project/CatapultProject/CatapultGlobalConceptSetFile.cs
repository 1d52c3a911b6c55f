using System.Windows.Forms;

using TELTATRO.CoreKit;

namespace TELTATRO.CatapultProjectKit
{
	/// <summary>
	/// Every concept of the project's topics, as GlobalConceptSetComputer collects them
	/// </summary>
	public class CatapultGlobalConceptSetFile
	{
		public CatapultGlobalConceptSetFile(CatapultProject project)
		{
			Project = project;
			Concepts = new StringList();
		}

		public CatapultProject Project { get; private set; }

		public StringList Concepts { get; private set; }

		public void CollectAlinkConcepts(AutoCompleteStringCollection concepts)
		{
			foreach (string concept in Concepts)
			{
				concepts.Add(concept);
			}
		}
	}
}
