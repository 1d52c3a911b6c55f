using System;

namespace TELTATRO.CoreKit
{
	/// <summary>
	/// Localized user text. No translation tables ship, so each string is its default text.
	/// </summary>
	public class StringManager
	{
		public static string Get(Type type, int id, string s)
		{
			return s;
		}

		public static string Get(StringList langs, Type type, int id, string s)
		{
			return s;
		}

		public static string GetSL(Type type, int id, string s)
		{
			return s;
		}
	}
}
