using System;
using System.Collections.Generic;

namespace TELTATRO.CoreKit
{
	/// <summary>
	/// A list of strings; its text form joins them with ';'
	/// </summary>
	public class StringList : List<string>
	{
		public StringList()
		{
		}

		public StringList(string joined)
			: base((joined ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
		{
		}

		public void AddUnique(string s)
		{
			if (!Contains(s))
				Add(s);
		}

		public void RemoveAll(string s)
		{
			RemoveAll(item => item == s);
		}

		public override string ToString()
		{
			return string.Join(";", this);
		}
	}
}
