using System.Collections.Generic;
using System.Xml;

public class LevelsInfo : XmlInfo
{
	public LevelsInfo (){
	}

	public LevelsInfo (string assetName) : base(assetName){}
	public LevelsInfo (XmlDocument xml) : base(xml){}

	public List<LevelInfo> levels;

	public override void Parse (XmlNode xml)
	{
		// The levels list is rebuilt on every Parse, so earlier entries are dropped.
		base.Parse (xml);
		levels = new List<LevelInfo>();
		// The path is positional: the second child, then its first child. Any extra node before
		// these shifts the indices.
		XmlNodeList list = xml.ChildNodes[1].ChildNodes[0].ChildNodes;

		foreach(XmlNode i in list)
		{
			LevelInfo li = new LevelInfo();
			li.Parse(i);
			levels.Add(li);
		}
	}
}
