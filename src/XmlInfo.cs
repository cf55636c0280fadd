using UnityEngine;
using System.Xml;

/// <summary>
/// Base of the entries read from XML: a constructor reads the document, from a text asset in
/// Resources or as given, and hands it to Parse.
/// </summary>
public class XmlInfo {

	public XmlInfo() {
	}

	public XmlInfo(string assetName) {
		XmlDocument xml = new XmlDocument();
		xml.LoadXml(Resources.Load<TextAsset>(assetName).text);
		Parse(xml);
	}

	public XmlInfo(XmlDocument xml) {
		Parse(xml);
	}

	public virtual void Parse(XmlNode xml) {
	}

	/// <summary>An attribute's whole number.</summary>
	protected int ParseInt(XmlNode attribute) {
		return int.Parse(attribute.Value);
	}
}
