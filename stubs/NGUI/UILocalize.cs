// Stand-in for NGUI's UILocalize and Localization: a key looked up in the loaded strings, the value shown on the object's label or sprite.
using System.Collections.Generic;
using UnityEngine;

public class UILocalize : MonoBehaviour
{
	string mKey;

	// Setting the key shows its localized value.
	public string key { get { return mKey; } set { mKey = value; this.value = Localization.Get(value); } }

	public string value
	{
		set
		{
			UILabel label = GetComponent<UILabel>();
			if (label != null) { label.text = value; return; }
			UISprite sprite = GetComponent<UISprite>();
			if (sprite != null) sprite.spriteName = value;
		}
	}

	void Start()
	{
		if (!string.IsNullOrEmpty(mKey)) value = Localization.Get(mKey);
	}
}

public static class Localization
{
	public static Dictionary<string, string> dictionary = new Dictionary<string, string>();

	// A key with no entry stands for itself.
	public static string Get(string key)
	{
		string v;
		return key != null && dictionary.TryGetValue(key, out v) ? v : key;
	}
}
