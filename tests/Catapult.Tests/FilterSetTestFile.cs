using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using TELTATRO;
using TELTATRO.CatapultSearchFilterSetEditorKit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Catapult.Tests
{
	/// <summary>
	/// A project folder with a filter set file, opened as Program opens it, in a shown window
	/// </summary>
	sealed class FilterSetTestFile : IDisposable
	{
		public FilterSetTestFile(string filters)
		{
			Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Folder);
			FilePath = Path.Combine(Folder, "Filters.flsfs");
			File.WriteAllText(FilePath, "<SearchFilterSet Version=\"1.0\">" + filters + "</SearchFilterSet>");
			Editor = Program.OpenEditor(Folder, FilePath);
			Editor.FindForm().Show();
			System.Windows.Forms.Application.DoEvents();
		}

		public string Folder { get; private set; }
		public string FilePath { get; private set; }
		public CatapultSearchFilterSetEditor Editor { get; private set; }

		public string RowNames
		{
			get { return string.Join(",", Editor.GridView.Rows.Cast<DataGridViewRow>().Select(row => row.Cells["Name"].Value)); }
		}

		public void Dispose()
		{
			Editor.FindForm().Dispose();
			Directory.Delete(Folder, true);
		}
	}
}
