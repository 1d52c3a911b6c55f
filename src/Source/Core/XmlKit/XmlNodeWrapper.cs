/*
 * Reads and writes XML attributes as strings or ints, falling back to defaults when an attribute
 * is missing or unparsable. Numbers are converted with the invariant culture in both directions.
 */
using System;
using System.Globalization;
using System.Xml;

namespace TELTATRO.XmlKit
{
	public static class XmlNodeWrapper
	{
		/// <summary>
		/// The attribute's value, null when absent
		/// </summary>
		public static string GetAttributeString(XmlNode node, string name)
		{
			// Attributes is null for nodes that cannot hold attributes, such as text nodes, so
			// those read as absent rather than throwing.
			XmlAttribute attribute = node.Attributes != null ? node.Attributes[name] : null;
			return attribute != null ? attribute.Value : null;
		}

		public static string GetAttributeString(XmlNode node, string name, string defaultValue, bool trim)
		{
			// The default is trimmed too when trim is set; a null default stays null.
			string value = GetAttributeString(node, name) ?? defaultValue;
			return trim && value != null ? value.Trim() : value;
		}

		public static int GetAttributeInt(XmlNode node, string name, int defaultValue)
		{
			int value;
			// A missing attribute gives null, which TryParse rejects. So "12" gives 12, while an
			// absent attribute or "12a" gives defaultValue.
			return int.TryParse(GetAttributeString(node, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		/// <summary>
		/// Sets the attribute; a null value removes it
		/// </summary>
		public static void SetAttribute(XmlNode node, string name, object value)
		{
			// The cast requires an element node; any other node kind throws.
			var element = (XmlElement)node;
			if (value == null)
				element.RemoveAttribute(name);
			else
				element.SetAttribute(name, Convert.ToString(value, CultureInfo.InvariantCulture));
		}
	}
}
