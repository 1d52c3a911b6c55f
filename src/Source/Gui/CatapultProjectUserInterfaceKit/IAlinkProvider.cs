using System.Windows.Forms;

namespace TELTATRO.CatapultProjectUserInterfaceKit
{
	/// <summary>
	/// An editor that hosts others and keeps the project's concepts
	/// </summary>
	public interface IAlinkProvider
	{
		void UpdateAlinkCache(object context);

		void CollectAlinkConcepts(AutoCompleteStringCollection concepts);
	}
}
