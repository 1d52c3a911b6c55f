/*
 * Tests the concept picker that RunSelectDialog opens for a filter row, driven inside Answer and
 * reached by control name. OpenWithTopics writes its topic files after the editor has opened.
 * Because the dialog's list still shows their terms, the concepts are gathered when the dialog
 * runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using TELTATRO.AppKit;
using TELTATRO.CatapultSearchFilterSetEditorKit;
using Xunit;

namespace Catapult.Tests
{
	public class SelectConceptsTests
	{
		/// <summary>
		/// Searches nested controls too; Single fails unless exactly one control has the name.
		/// </summary>
		static T Find<T>(Form dialog, string name) where T : Control
		{
			return (T)dialog.Controls.Find(name, true).Single();
		}

		static string Names(DataGridView grid)
		{
			return string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells["Keyword"].Value));
		}

		static FilterSetTestFile OpenWithTopics(string concepts, params string[] topicTerms)
		{
			var file = new FilterSetTestFile("<SearchFilter Name=\"F\" Concepts=\"" + concepts + "\" />");
			for (int i = 0; i < topicTerms.Length; i++)
			{
				// Each argument becomes one topic in its own folder, Topics0, Topics1 and so on,
				// and its concept term holds a ';'-joined list.
				string folder = Path.Combine(file.Folder, "Content", "Topics" + i);
				Directory.CreateDirectory(folder);
				File.WriteAllText(Path.Combine(folder, "Topic.htm"), "<html><body><MadCap:concept term=\"" + topicTerms[i] + "\" /></body></html>");
			}
			return file;
		}

		[Fact]
		public void AddingTwoConceptsAndOkSetsThemOnTheFilter()
		{
			using (var file = OpenWithTopics("", "Beta;Alpha", "Gamma;Alpha"))
			{
				FilterSetTestFile.Answer<SelectConceptsDialog>(() => file.Editor.RunSelectDialog(0), dialog =>
				{
					var all = Find<DataGridView>(dialog, "mKeywordsTable");
					// Beta;Alpha and Gamma;Alpha merge into one sorted list, with the repeated
					// Alpha shown once.
					Assert.Equal("Alpha,Beta,Gamma", Names(all));
					Assert.IsType<SplitterPanel>(Find<Control>(dialog, "mCurrent").Parent);
					all.ClearSelection();
					// Selecting Beta and then Alpha and adding them moves both out of the list.
					// The filter stores them as Alpha;Beta, not in the order they were picked, and
					// one Undo clears it.
					all.Rows[1].Selected = true;
					all.Rows[0].Selected = true;
					Find<Button>(dialog, "mAdd").PerformClick();
					Assert.Equal("Gamma", Names(all));
					Find<Button>(dialog, "mOK").PerformClick();
				});

				Assert.Equal("Alpha;Beta", file.Attributes("Concepts"));
				Assert.Equal("Alpha;Beta", file.Grid.Rows[0].Cells["Concepts"].Value);
				file.Click("Undo");
				Assert.Equal("", file.Attributes("Concepts"));
			}
		}

		[Fact]
		public void CancelLeavesTheFilterAsItWas()
		{
			using (var file = OpenWithTopics("Alpha", "Alpha;Beta"))
			{
				FilterSetTestFile.Answer<SelectConceptsDialog>(() => file.Editor.RunSelectDialog(0), dialog =>
				{
					Assert.Equal("Alpha", Names(Find<DataGridView>(dialog, "mCurrent")));
					// Remove empties the current list, yet Cancel leaves Concepts as Alpha and
					// records no undo step.
					Find<Button>(dialog, "mRemove").PerformClick();
					Assert.Equal("", Names(Find<DataGridView>(dialog, "mCurrent")));
					Find<Button>(dialog, "mCancel").PerformClick();
				});

				Assert.Equal("Alpha", file.Attributes("Concepts"));
				Assert.False(file.IsEnabled(new EditUndoCommand()));
			}
		}

		[Fact]
		public void AProjectWithoutConceptsOffersOnlyAPlaceholderThatCannotBeAdded()
		{
			using (var file = OpenWithTopics(""))
			{
				FilterSetTestFile.Answer<SelectConceptsDialog>(() => file.Editor.RunSelectDialog(0), dialog =>
				{
					var all = Find<DataGridView>(dialog, "mKeywordsTable");
					// With no topics the list holds one placeholder row. Neither Add nor a
					// double-click, raised through the protected OnDoubleClick, moves it into the
					// current list.
					Assert.Equal("(No concepts found)", Names(all));
					Assert.False(Find<Button>(dialog, "mAdd").Enabled);
					typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(all, new object[] { EventArgs.Empty });
					Assert.Equal("", Names(Find<DataGridView>(dialog, "mCurrent")));
					Find<Button>(dialog, "mOK").PerformClick();
				});

				Assert.Equal("", file.Attributes("Concepts"));
			}
		}
	}
}
