/*
 * Builds a list of ItemInfo entries, one for each child of a fixed nested node.
 */
using System.Collections.Generic;
using System.Xml;

public class LevelsInfo : XmlInfo
{
	public LevelsInfo (){
	}

	public LevelsInfo (string assetName) : base(assetName){}
	public LevelsInfo (XmlDocument xml) : base(xml){}

	public List<ItemInfo> levels;

	public override void Parse (XmlNode xml)
	{
		base.Parse (xml);
		levels = new List<ItemInfo>();
		// The path is the second child's first child, so the document needs at least two children.
		XmlNodeList list = xml.ChildNodes[1].ChildNodes[0].ChildNodes;

		foreach(XmlNode node in list)
		{
			ItemInfo item = new ItemInfo();
			item.Parse(node);
			levels.Add(item);
		}
	}
}
