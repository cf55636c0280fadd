/*
 * Positions a sprite against an edge, a corner or the centre of the application's view area. Start
 * runs OnResize before OnInit, so a subclass already sees the aligned position in OnInit.
 * setAligment stores the alignment and padding, then re-runs OnResize at once. OnResize takes a
 * screen point on the view area, offset by padding times MApplication's scaleFactor, and converts
 * it to world space through the main camera. It then moves x or y inward by half of width or
 * height.
 */
using UnityEngine;

public class MUIComponent : MSprite
{
	void Start()
	{
		OnResize();
		OnInit();
	}

	protected virtual void OnInit()
	{

	}

	public enum AligmentType
	{
		LEFT,
		RIGHT,
		BOTTOM,
		TOP,
		LEFT_CENTER,
		RIGHT_CENTER,
		BOTTOM_CENTER,
		TOP_CENTER,
		BOTTOM_LEFT,
		BOTTOM_RIGHT,
		TOP_LEFT,
		TOP_RIGHT,
		CENTER,
		NONE
	}
	/// <summary>
	/// NONE is the default and matches no case in OnResize, so the position is left as it is.
	/// </summary>
	public AligmentType aligment = AligmentType.NONE;
	/// <summary>
	/// Given in unscaled screen units; OnResize multiplies each component by scaleFactor before
	/// adding it.
	/// </summary>
	public Vector2 aligmentPadding;
	public void setAligment(AligmentType type,Vector2 padding)
	{
		aligment = type;
		aligmentPadding = padding;
		OnResize();
	}
	/// <summary>
	/// This overload also clears any earlier padding to zero.
	/// </summary>
	public void setAligment(AligmentType type)
	{
		aligment = type;
		aligmentPadding = Vector2.zero;
		OnResize();
	}

	public void OnResize()
	{
		// The LEFT, RIGHT, BOTTOM and TOP cases set only x or only y and keep the other
		// coordinate. Their screen point uses 0 on the unused axis, which does not matter because
		// only one world component is read.
		switch(aligment)
		{
			case AligmentType.LEFT:
				// v is declared in this case but its scope is the whole switch block, which is why
				// later cases assign it without declaring it. Example: viewArea.x 100, padding.x
				// 10 and scaleFactor 2 give screen x 120.
				Vector3 v = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.x + aligmentPadding.x * MApplication.instance.scaleFactor,0));
				x = v.x + width * 0.5f;
			break;
			case AligmentType.RIGHT:
				// Padding is added here too, so a positive padding.x moves a right-aligned sprite
				// further right and a negative value moves it inward.
				v = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.xMax + aligmentPadding.x * MApplication.instance.scaleFactor,0));
				x = v.x - width * 0.5f;
				break;
			case AligmentType.BOTTOM:
				v = Camera.main.ScreenToWorldPoint(new Vector3(0,MApplication.instance.viewArea.y + aligmentPadding.y * MApplication.instance.scaleFactor));
				y = v.y + height * 0.5f;
				break;
			case AligmentType.TOP:
				v = Camera.main.ScreenToWorldPoint(new Vector3(0,MApplication.instance.viewArea.yMax + aligmentPadding.y * MApplication.instance.scaleFactor));
				y = v.y - height * 0.5f;
				break;
			case AligmentType.CENTER:
				// The centre of the view area is its x plus half its width and its y plus half its
				// height, with padding applied on both axes.
				v = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.x + MApplication.instance.viewArea.width * 0.5f + aligmentPadding.x * MApplication.instance.scaleFactor,MApplication.instance.viewArea.y + MApplication.instance.viewArea.height * 0.5f + aligmentPadding.y * MApplication.instance.scaleFactor));
				x = v.x;
				y = v.y;
				break;
			case AligmentType.LEFT_CENTER:
				v = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.x + aligmentPadding.x * MApplication.instance.scaleFactor,MApplication.instance.viewArea.y + MApplication.instance.viewArea.height * 0.5f + aligmentPadding.y * MApplication.instance.scaleFactor));
				x = v.x + width * 0.5f;
				y = v.y ;
			break;
			case AligmentType.RIGHT_CENTER:
				v = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.xMax + aligmentPadding.x * MApplication.instance.scaleFactor,MApplication.instance.viewArea.y + MApplication.instance.viewArea.height * 0.5f + aligmentPadding.y * MApplication.instance.scaleFactor));
				x = v.x - width * 0.5f;
				y = v.y;
				break;
			case AligmentType.TOP_CENTER:
				v = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.x + MApplication.instance.viewArea.width * 0.5f + aligmentPadding.x * MApplication.instance.scaleFactor,MApplication.instance.viewArea.yMax + aligmentPadding.y * MApplication.instance.scaleFactor));
				x = v.x  ;
				y = v.y - height * 0.5f;
				break;
			case AligmentType.BOTTOM_CENTER:
				v = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.x +MApplication.instance.viewArea.width * 0.5f + aligmentPadding.x * MApplication.instance.scaleFactor,MApplication.instance.viewArea.y + aligmentPadding.y * MApplication.instance.scaleFactor));
				x = v.x ;
				y = v.y + height * 0.5f;
				break;
			case AligmentType.BOTTOM_LEFT:
				v = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.x + aligmentPadding.x * MApplication.instance.scaleFactor,MApplication.instance.viewArea.y + aligmentPadding.y * MApplication.instance.scaleFactor));
				x = v.x + width * 0.5f;
				y = v.y + height * 0.5f;
			break;
			case AligmentType.BOTTOM_RIGHT:
				v = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.xMax + aligmentPadding.x * MApplication.instance.scaleFactor,MApplication.instance.viewArea.y + aligmentPadding.y * MApplication.instance.scaleFactor));
				x = v.x  - width * 0.5f;
				y = v.y + height * 0.5f;
				break;
			case AligmentType.TOP_RIGHT:
				v = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.xMax + aligmentPadding.x * MApplication.instance.scaleFactor,MApplication.instance.viewArea.yMax + aligmentPadding.y * MApplication.instance.scaleFactor));
				x = v.x - width * 0.5f;
				y = v.y - height * 0.5f;
				break;
			case AligmentType.TOP_LEFT:
				v = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.x + aligmentPadding.x * MApplication.instance.scaleFactor,MApplication.instance.viewArea.yMax + aligmentPadding.y * MApplication.instance.scaleFactor));
				x = v.x + width * 0.5f;
				y = v.y - height * 0.5f;
				break;
		}
	}
}
