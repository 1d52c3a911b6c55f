namespace TELTATRO.AppKit
{
	/// <summary>
	/// A command to run, or with InUpdate, to ask whether it is Enabled
	/// </summary>
	public class CommandContext
	{
		public CommandContext(Command command)
		{
			Command = command;
			Enabled = true;
		}

		public Command Command { get; private set; }
		public bool InUpdate { get; set; }
		public bool Enabled { get; set; }
	}
}
