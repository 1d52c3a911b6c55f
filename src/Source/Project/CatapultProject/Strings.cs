/*
 * Looks up localized strings for this namespace by passing the given id and fallback text to
 * StringManager, using LocalizedStrings as the type key.
 */
using TELTATRO.CoreKit;

namespace TELTATRO.CatapultSearchFilterSetEditorKit
{
	abstract class LocalizedStrings : StringManager
	{
		public static string Get(int id, string s)
		{
			return StringManager.Get(typeof(LocalizedStrings), id, s);
		}

		public static string Get(StringList langs, int id, string s)
		{
			return StringManager.Get(langs, typeof(LocalizedStrings), id, s);
		}

		public static string GetSL(int id, string s)
		{
			return StringManager.GetSL(typeof(LocalizedStrings), id, s);
		}
	}
}
