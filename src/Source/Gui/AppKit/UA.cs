using System.Windows.Forms;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// User alert: Format the message, then report it
	/// </summary>
	public static class UA
	{
		static string sMessage;

		public static void Format(string format, params object[] args)
		{
			sMessage = string.Format(format, args);
		}

		public static void ReportException()
		{
			MessageBox.Show(sMessage, "Catapult", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
}
