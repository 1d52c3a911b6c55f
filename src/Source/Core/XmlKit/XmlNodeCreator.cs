using System.Xml;

namespace TELTATRO.XmlKit
{
	/// <summary>
	/// Builds an element; ToString gives its XML
	/// </summary>
	public class XmlNodeCreator
	{
		XmlElement mElement;

		public XmlNodeCreator(string elementName)
		{
			mElement = new XmlDocument().CreateElement(elementName);
		}

		public void SetAttribute(string name, string value)
		{
			mElement.SetAttribute(name, value);
		}

		public override string ToString()
		{
			return mElement.OuterXml;
		}
	}
}
