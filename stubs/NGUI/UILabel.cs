// Stand-in for NGUI's UILabel and NGUIText: label text and an approximate per-character layout (no fonts are rendered).
using UnityEngine;

public class UILabel : UIWidget
{
	public int fontSize = 16;
	public int spacingX, spacingY;
	string mText = "";

	public string text { get { return mText; } set { mText = value ?? ""; } }
	public int finalFontSize { get { return fontSize; } }

	// Hands this label's settings to NGUIText for the layout calls that follow.
	public void UpdateNGUIText()
	{
		NGUIText.fontSize = finalFontSize;
		NGUIText.spacingX = spacingX;
		NGUIText.spacingY = spacingY;
		NGUIText.rectWidth = width;
		NGUIText.rectHeight = height;
	}
}

public static class NGUIText
{
	public static int fontSize = 16, spacingX, spacingY, rectWidth = 1000000, rectHeight = 1000000;

	// One position per character index and one after the last: x grows rightwards, y is the middle of
	// the line and goes down one line height per line. An ASCII glyph is half the font size wide, any
	// other a full font size; a glyph that would cross the width starts a new line.
	public static void PrintApproximateCharacterPositions(string text, BetterList<Vector3> verts, BetterList<int> indices)
	{
		float x = 0f, y = -fontSize * 0.5f, lineHeight = fontSize + spacingY;
		for (int i = 0; i <= text.Length; ++i)
		{
			char c = i < text.Length ? text[i] : '\0';
			float w = (c < 128 ? fontSize * 0.5f : fontSize) + spacingX;
			if (c != '\n' && c != '\0' && x > 0f && x + w > rectWidth) { x = 0f; y -= lineHeight; }
			verts.Add(new Vector3(x, y, 0f));
			indices.Add(i);
			if (c == '\n') { x = 0f; y -= lineHeight; }
			else x += w;
		}
	}
}
