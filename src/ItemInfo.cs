/*
 * Holds one item's integer x, y, level, rows and cols, read from attributes of the same names
 * after the base XmlInfo parsing, each exposed through a read-only property.
 */
using System.Xml;

public class ItemInfo : XmlInfo
{
	public ItemInfo (){
	}

	public ItemInfo (string assetName) : base(assetName){}
	public ItemInfo (XmlDocument xml) : base(xml){}

	public int x { get { return _x; } }
	public int y { get { return _y; } }

	public int level { get { return _level; } }
	public int rows { get { return _rows; } }
	public int cols { get { return _cols; } }

	int _x;
	int _y;
	int _level;
	int _rows;
	int _cols;

	/// <summary>
	/// Each attribute node comes from GetNamedItem, which returns null when that attribute is
	/// absent.
	/// </summary>
	public override void Parse (XmlNode xml)
	{
		base.Parse (xml);
		_x = ParseInt(xml.Attributes.GetNamedItem("x"));
		_y = ParseInt(xml.Attributes.GetNamedItem("y"));
		_level = ParseInt(xml.Attributes.GetNamedItem("level"));
		_rows = ParseInt(xml.Attributes.GetNamedItem("rows"));
		_cols = ParseInt(xml.Attributes.GetNamedItem("cols"));
	}
}
