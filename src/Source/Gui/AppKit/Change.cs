namespace TELTATRO.AppKit
{
	/// <summary>
	/// One undoable step of an operation
	/// </summary>
	public abstract class Change
	{
		/// <summary>
		/// The editor whose operation holds the change
		/// </summary>
		public Editor Originator { get; set; }

		public abstract void Do();

		public abstract void Undo();
	}
}
