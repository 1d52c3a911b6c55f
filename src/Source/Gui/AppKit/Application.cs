namespace TELTATRO
{
	/// <summary>
	/// The running program; Shared is null until the program starts
	/// </summary>
	public class Application
	{
		public static Application Shared { get; set; }
	}
}
