using UnityEngine;

/// <summary>
/// One emoticon code of a UILabelFace text: where the code stood, the sprite it names, and the
/// sprite placed for it with its position and line.
/// </summary>
public class EmotionData
{
	public int start_index;
	public int end_index;
	public string sprite_name;
	public GameObject go;
	public Vector3 pos;
	public int line_index;
}
