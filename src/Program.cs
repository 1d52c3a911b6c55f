using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TELTATRO.CatapultProjectKit;
using TELTATRO.CatapultSearchFilterSetEditorKit;

namespace TELTATRO
{
	public static class Program
	{
		/// <summary>
		/// Catapult.exe projectFolder filterSetFile
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			System.Windows.Forms.Application.Run(OpenEditor(args[0], args[1]).FindForm());
		}

		/// <summary>
		/// The search filter set editor on the file, in a window of its own
		/// </summary>
		public static CatapultSearchFilterSetEditor OpenEditor(string projectFolder, string filterSetFile)
		{
			Application.Shared = new Application();

			var editor = new CatapultSearchFilterSetEditor(new CatapultProject(projectFolder));
			editor.Init();
			editor.Open(filterSetFile);
			editor.Dock = DockStyle.Fill;

			var window = new Form();
			window.Text = Path.GetFileName(filterSetFile) + " - " + editor.TypeLabel;
			window.Size = new Size(700, 400);
			window.Controls.Add(editor);
			return editor;
		}
	}
}
