/*
 * Exposes string.IsNullOrWhiteSpace as an extension method, callable even on a null string.
 */
namespace TELTATRO.CoreKit
{
	public static class StringExtensions
	{
		public static bool IsNullOrWhiteSpace(this string s)
		{
			return string.IsNullOrWhiteSpace(s);
		}
	}
}
