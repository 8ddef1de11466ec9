// Stand-in for NGUI's UIRect, UIWidget, UIBasicSprite, UISprite, UITexture, UIAtlas and UISpriteData: sized, coloured widgets with depth and a draw call.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour { }

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	public int depth;
	int mWidth = 100, mHeight = 100;
	public UIDrawCall drawCall;

	public float alpha { get { return color.a; } set { color.a = value; } }
	public int width { get { return mWidth; } set { mWidth = Mathf.Max(2, value); } }
	public int height { get { return mHeight; } set { mHeight = Mathf.Max(2, value); } }
	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

	// Left/bottom corner offset of the rectangle from the pivot, as fractions of the size.
	public Vector2 pivotOffset
	{
		get
		{
			int p = (int)pivot;
			return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
		}
	}

	public Vector3[] localCorners
	{
		get
		{
			Vector2 po = pivotOffset;
			float x0 = -po.x * mWidth, y0 = -po.y * mHeight;
			return new Vector3[] { new Vector3(x0, y0), new Vector3(x0, y0 + mHeight), new Vector3(x0 + mWidth, y0 + mHeight), new Vector3(x0 + mWidth, y0) };
		}
	}

	// The nearest UIPanel on this object or a parent.
	public UIPanel panel
	{
		get
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				UIPanel p = t.GetComponent<UIPanel>();
				if (p != null) return p;
			}
			return null;
		}
	}
}

public abstract class UIBasicSprite : UIWidget { }

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;

	// Takes the size of the named sprite in the atlas.
	public void MakePixelPerfect()
	{
		UISpriteData sd = atlas != null ? atlas.GetSprite(spriteName) : null;
		if (sd == null) return;
		width = sd.width;
		height = sd.height;
	}
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;
	public Material material;
}

public class UISpriteData
{
	public string name = "Sprite";
	public int x, y, width, height;
}

public class UIAtlas : MonoBehaviour
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	// Prefab text form of the sprite list: "name:WxH" entries separated by ';'.
	public string sprites
	{
		set
		{
			spriteList.Clear();
			foreach (string e in value.Split(';'))
			{
				string[] p = e.Trim().Split(':', 'x');
				if (p.Length == 3) spriteList.Add(new UISpriteData { name = p[0], width = int.Parse(p[1]), height = int.Parse(p[2]) });
			}
		}
	}

	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		foreach (UISpriteData sd in spriteList)
			if (sd.name == name) return sd;
		return null;
	}
}
