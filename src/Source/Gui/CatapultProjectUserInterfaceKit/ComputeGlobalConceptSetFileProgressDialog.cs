/*
 * A small modal with no control box. Once displayed, it fills the project's concept list and then
 * closes itself with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TELTATRO.AppKit;
using TELTATRO.CatapultProjectKit;

namespace TELTATRO.CatapultProjectUserInterfaceKit
{
	/// <summary>
	/// Shown, it runs the Computer and closes
	/// </summary>
	public class ComputeGlobalConceptSetFileProgressDialog : Dialog
	{
		public ComputeGlobalConceptSetFileProgressDialog()
		{
			Text = "Computing Concepts";
			ClientSize = new Size(300, 40);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		public GlobalConceptSetComputer Computer { get; set; }

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Compute runs on the UI thread, so the dialog does not respond until it returns.
			// Computer must be set before the dialog is shown.
			Computer.Compute();
			// Setting DialogResult on a modal form closes it, so Run returns OK.
			DialogResult = DialogResult.OK;
		}
	}
}
