/*
 * Turns "%p<name>$" markers in the label's text into sprites drawn from a shared face atlas.
 * ShowEmotionLabel keeps the raw text, makes sure the atlas is loaded, then replaces the markers
 * one at a time. Each marker becomes enough spaces to cover its sprite, plus newlines where the
 * sprite is taller than a line or would straddle a wrap. The sprite is then placed over the spaces
 * using NGUI's approximate character positions. Measuring works by writing trial strings into the
 * label's own text, and per-marker data collects in m_spriteList, whose last entry several steps
 * fill in turn.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;

public class UILabelFace : UILabel {
	#region 成员及方法
	/// <summary>
	/// Shared by every instance: the first label to need it loads it, and later labels reuse it.
	/// </summary>
	private static UIAtlas defaultAtlas = null;
	
	/// <summary>
	/// lastIndex is the string index of the previous sprite's blanks, advanced past inserted
	/// newlines. lastScale is the count of extra lines already opened on that line. Both feed
	/// GenCarriageReturn and are reset in ClearEmotions.
	/// </summary>
	private int lastIndex;
	private int lastScale = 1;

	/// <summary>
	/// Text being rebuilt while markers are replaced; it becomes the label text at the end of a
	/// pass.
	/// </summary>
	private string m_newEmotionText = string.Empty;
	/// <summary>
	/// Raw text, markers included, as it was when ShowEmotionLabel last ran.
	/// </summary>
	private string m_newConvertText = string.Empty;

	/// <summary>
	/// One entry per marker, in text order; each entry is added before its sprite is built because
	/// later steps write into the last entry.
	/// </summary>
	private List<EmotionData> m_spriteList = new List<EmotionData>();
	#endregion

	#region 初始检查
	/// <summary>
	/// 检查图集资源是否已加载
	/// </summary>
	private static void CheckFaceAtlas(UILabelFace _label_face)
	{
		if(defaultAtlas != null)
		{
			_label_face.RealShowEmotionLabel();
		}
		else
		{
			// When the atlas is not loaded yet, display waits for the prefab callback, which also
			// fills the static field for later labels.
			ResourceManager.DelegateGameObject callback = (_prefab) => {
				defaultAtlas = _prefab.GetComponent<UIAtlas>();
				_label_face.RealShowEmotionLabel();
			};
			ResourceManager.Install.LoadPrefab("base_res.unity3d", "Atlas Face", callback);
		}
	}
	#endregion
	/// <summary>
	/// 获取转化后的文本
	/// </summary>
	public string GetConvertText()
	{
		// Empty until ShowEmotionLabel has run.
		return m_newConvertText;
	}
	/// <summary>
	/// 显示表情
	/// </summary>
	public void ShowEmotionLabel()
	{
		// 保存带表情文本
		m_newConvertText = text;
		// Runs RealShowEmotionLabel now or later, once the atlas prefab arrives.
		CheckFaceAtlas(this);
	}
	/// <summary>
	/// 初始显示表情处理
	/// </summary>
	private void RealShowEmotionLabel()
	{
		// Destroys the sprites of any earlier pass and resets the line counters, so a repeated
		// call does not stack sprites.
		ClearEmotions();
		m_newEmotionText = string.Empty;
		CutAndShowEmotionLabel(text);

		// The measuring steps left trial strings in text, so the rebuilt result is written back
		// here.
		text = m_newEmotionText;
		UpdateNGUIText();

		SortAllSprite();
	}
	#region 图片表情生成处理
	/// <summary>
	/// 切割文本，并且显示表情
	/// </summary>
	private void CutAndShowEmotionLabel(string str)
	{
		// Each pass turns the first marker into blanks and calls itself on the rebuilt string, so
		// markers are handled left to right until no complete marker remains. For example,
		// "a%px$b" splits into str1 "a%px$" and str2 "b".
		EmotionData emoData = GetEmotionData(str);
		if(emoData != null)
		{
			// 将存在的表情保存在列表中
			m_spriteList.Add(emoData);
			string str1 = str.Substring(0, emoData.end_index);
			string str2 = str.Substring(emoData.end_index);
			GenEmotionLabel(emoData, str1);
			// GenEmotionLabel has already stored the converted prefix in m_newEmotionText, so only
			// the untouched remainder is appended.
			m_newEmotionText = m_newEmotionText + str2;
			CutAndShowEmotionLabel(m_newEmotionText);
		}
		else
		{
			m_newEmotionText = str;
			return;
		}
	}
	
	/// <summary>
	/// 生成表情
	/// </summary>
	private void GenEmotionLabel(EmotionData emoData, string tramString)
	{
		GameObject go = CreateEmotionSprite(emoData);
		// The sprite's size is measured in the label's space, then divided by the sprite's own
		// local scale.
		float width = NGUIMath.CalculateRelativeWidgetBounds(transform, go.transform, true, true).size.x / go.transform.localScale.x;
		float height = NGUIMath.CalculateRelativeWidgetBounds(transform, go.transform, true, true).size.y / go.transform.localScale.y;
		Vector3 pos = CalcuEmotionSpritePosition(tramString, emoData.start_index, width, height);
		PlaceEmotionSprite(go, pos);
		// Stored in the entry added by CutAndShowEmotionLabel so ClearEmotions can destroy it.
		m_spriteList[(m_spriteList.Count - 1)].go = go;
	}
	
	/// <summary>
	/// 使表情精灵与文本在同一行，产生回车
	/// </summary>
	private int GenCarriageReturn(BetterList<Vector3> vectList, BetterList<int> indexList, ref string str, int startIndex, float spriteHeight, bool isWrap)
	{
		// Extra lines the sprite needs above the text. With font 20 at scale 1 and a sprite 50
		// high, this is ceil(2.5) - 1 = 2.
		float realHeight = finalFontSize * transform.localScale.x;
		int count = (Mathf.CeilToInt(spriteHeight / realHeight) - 1);
		// On the same line as the previous sprite, only lines beyond those already opened are
		// added: lastScale 1 and count 2 give one newline and lastScale 2. If no extra line is
		// needed, count becomes 0.
		if(CheckIfSameLine(vectList, indexList, startIndex, lastIndex))
		{
			if(lastScale < count)
			{
				count -= lastScale;
				lastScale = count + lastScale;
			}
			else
			{
				count = 0;
			}
		}
		else
		{
			lastScale = count;
		}
		lastIndex = startIndex;

		string txt = string.Empty;
		for(int i = 0; i < count; i++)
		{
			txt += '\n';
			// Keeps lastIndex on the same blanks after the newlines shift the text.
			lastIndex++;
		}
		// Without a wrap, one more newline is added whenever any were needed. count then equals
		// the characters inserted, which the caller adds to its index.
		if(isWrap == false)
		{
			if(count > 0)
			{
				txt += '\n';
				count++;
				lastIndex++;
				lastScale++;
			}
		}
		
		// Newlines go at the string index of the entry just before the first entry on the sprite's
		// line, clamped to the first entry.
		int intervalIndex = GetIndexFromIndices(startIndex, indexList);
		int firstIndex = FindLineFirstIndex(vectList, intervalIndex);
		firstIndex--;
		if(firstIndex < 0)
		{
			firstIndex = 0;
		}
		firstIndex = indexList[firstIndex];
		str = str.Insert(firstIndex, txt);
		
		return count;
	}
	/// <summary>
	/// 计算表情位置
	/// </summary>
	/// <returns>中心点坐标</returns>
	private Vector3 CalcuEmotionSpritePosition(string str, int startIndex, float spriteWidth, float spriteHeight)
	{
		return GenBlankString(str, startIndex, spriteWidth, spriteHeight);
	}
	
	/// <summary>
	/// 插入空白到指定位置，返回空格的中心点
	/// </summary>
	private Vector3 GenBlankString(string str, int startIndex, float spriteWidth, float spriteHeight)
	{
		// str ends with the marker, so the substring from startIndex is the marker itself; it is
		// swapped for blanks before measuring.
		int tempStartIndex = startIndex;
		BetterList<Vector3> vectList = new BetterList<Vector3>();
		BetterList<int> indexList = new BetterList<int>();
		string tempStr = str.Substring(startIndex);
		int needSize = CalculateBlankNeed(spriteWidth);
		str = str.Replace(tempStr, GenBlank(needSize));
		UpdateCharacterPosition(str, out vectList, out indexList);
		
		// If the first and last blank fall on different lines, a newline is put before the blanks
		// and the text is measured again; tempStartIndex follows the blanks.
		bool isWrap = NeedWrap(vectList, indexList, startIndex, startIndex + needSize);
		if(isWrap)
		{
			str = str.Insert(startIndex, "\n");
			tempStartIndex++;
			UpdateCharacterPosition(str, out vectList, out indexList);
		}
		int addCount = GenCarriageReturn(vectList, indexList, ref str, tempStartIndex, spriteHeight, isWrap);
		tempStartIndex += addCount;
		
		// Hands the converted prefix back to CutAndShowEmotionLabel.
		m_newEmotionText = str;
		UpdateCharacterPosition(str, out vectList, out indexList);
		// Line number for SortAllSprite: the count of y changes across the whole string, minus
		// lastScale.
		m_spriteList[(m_spriteList.Count - 1)].line_index = CalcuLineIndex(vectList, indexList, startIndex) - lastScale;
		
		Vector3 ret = new Vector3();
		// After a wrap, the sprite takes the x of the first printed character and the y of the
		// blanks' line.
		if(isWrap)
		{
			ret = new Vector3(vectList[0].x, vectList[GetIndexFromIndices(tempStartIndex, indexList)].y, vectList[0].z);
		}
		else
		{
			ret = vectList[GetIndexFromIndices(tempStartIndex, indexList)];
		}
		
		return ret;
	}
	#endregion
	/// <summary>
	/// 克隆表情精灵
	/// </summary>
	private GameObject CreateEmotionSprite(EmotionData data)
	{
		// Made a child of the label so it moves and is destroyed with it.
		GameObject go = new GameObject("(clone)emotion_sprite");
		go.transform.parent = this.transform;
		
		UISprite sprite = go.AddComponent<UISprite>();
		sprite.atlas = defaultAtlas;
		sprite.spriteName = data.sprite_name;
		sprite.MakePixelPerfect();
		sprite.pivot = this.pivot;
		// One depth above the label so it draws over the text.
		sprite.depth = this.depth + 1;
		
		// Cancels the label's x scale: a label at scale 2 gives the sprite 0.5, keeping its
		// pixel-perfect size.
		float emoScale = 1f / this.transform.localScale.x;
		go.transform.localScale = new Vector3(emoScale, emoScale, emoScale);
		
		return go;
	}
	/// <summary>
	/// 放置表情精灵
	/// </summary>
	private void PlaceEmotionSprite(GameObject go, Vector3 position)
	{
		float realHeight = finalFontSize * transform.localScale.x;
		float ch = realHeight * go.transform.localScale.x / 2;
		// Raises the sprite by one line height minus half a scaled line. With font 20, scale 1 and
		// sprite scale 1, it sits 10 units above the blank's position.
		Vector3 pos = new Vector3(position.x, (position.y - ch + realHeight), position.z);
		go.transform.localPosition = pos;
		// Kept in the entry so SortAllSprite can realign it.
		m_spriteList[(m_spriteList.Count - 1)].pos = pos;
	}
	/// <summary>
	/// 清除所有表情
	/// </summary>
	public void ClearEmotions()
	{
		for(int i = 0, imax = m_spriteList.Count; i < imax; ++i)
		{
			// Removes sprites at once, before the next pass adds new ones under the same label.
			DestroyImmediate(m_spriteList[i].go);
		}
		m_spriteList.Clear();
		// lastScale restarts at 1, not 0.
		lastScale = 1;
		lastIndex = 0;
	}
	
	/// <summary>
	/// 获取表情数据
	/// </summary>
	private EmotionData GetEmotionData(string text)
	{
		EmotionData emoData = null;
		//%p001$
		int start_index = text.IndexOf("%p");
		if( start_index != -1)
		{
			//找到表情起点
			emoData = new EmotionData();
			emoData.start_index = start_index;
			int dollar_index = text.IndexOf("$", start_index);
			// A "%p" with no later "$" yields null, which ends marker processing for the rest of
			// the text.
			if(dollar_index == -1)
			{
				return null;
			}
			emoData.sprite_name = text.Substring(start_index + 2, dollar_index - (start_index + 2));
			emoData.end_index = dollar_index + 1;
		}
		return emoData;
	}
	
	/// <summary>
	/// Maps a string index to its position in NGUI's printed lists by linear search. An index that
	/// was not printed maps to position 0.
	/// </summary>
	private int GetIndexFromIndices(int index, BetterList<int> list)
	{
		for(int i = 0; i < list.size; i++ )
		{
			if(list[i] == index)
			{
				return i;
			}
		}
		return 0;
	}
	/// <summary>
	/// 计算表情所占的空格数
	/// </summary>
	private int CalculateBlankNeed(float spriteWidth)
	{
		// Spaces are taken as half the font size wide: font 20 at scale 1 gives 10, so a 25-wide
		// sprite needs ceil(2.5) = 3 blanks.
		float realChWidth = finalFontSize * transform.localScale.x;
		float realEnWidth= realChWidth / 2;
		return Mathf.CeilToInt(spriteWidth / realEnWidth);
	}
	
	private string GenBlank(int count)
	{
		string str = string.Empty;
		for(int i = 0; i < count; i++)
		{
			str += " ";
		}
		return str;
	}
	/// <summary>
	/// 判断是否需要换行
	/// </summary>
	private bool NeedWrap(BetterList<Vector3> vecList, BetterList<int> indicList, int startIndex, int endIndex)
	{
		// Compares the y of the characters at the two string indices.
		int start = GetIndexFromIndices(startIndex, indicList);
		int end = GetIndexFromIndices(endIndex, indicList);
		if( vecList[start].y == vecList[end].y )
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// 检查两个文本是否在同一行
	/// </summary>
	private bool CheckIfSameLine(BetterList<Vector3> vecList, BetterList<int> indicList, int firstIndex, int SecondIndex)
	{
		int first = GetIndexFromIndices(firstIndex, indicList);
		int second = GetIndexFromIndices(SecondIndex, indicList);
		if(vecList[first].y == vecList[second].y)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// 查找行首文本的Index
	/// </summary>
	private int FindLineFirstIndex(BetterList<Vector3> vecList, int index)
	{
		// Walks back while the previous entry shares the y, returning the position of the first
		// entry on that line; position 0 returns itself.
		int tmpIndex = index;
		if(index > 0)
		{
			if(vecList[index].y == vecList[index - 1].y)
			{
				tmpIndex = FindLineFirstIndex(vecList, index - 1);
			}
		}
		return tmpIndex;
	}
	/// <summary>
	/// 计算表情的层数
	/// </summary>
	private int CalcuLineIndex(BetterList<Vector3> vecList, BetterList<int> indicList, int index)
	{
		// Counts each entry whose y differs from the one before, starting from y 0.
		int lineIndex = 0;
		float y = 0f;
		for(int i = 0; i < vecList.size; i++)
		{
			if(y != vecList[i].y)
			{
				lineIndex++;
				y = vecList[i].y;
			}
		}
		return lineIndex;
	}
	/// <summary>
	/// 检查是否为一行的第一个文本
	/// </summary>
	private bool CheckIfIsLineFirstCharacter(BetterList<Vector3> vecList, BetterList<int> indicList, int index)
	{
		// Positions 0 and 1 report false. Later positions report true only when their y differs
		// from the previous entry.
		int intervalIndex = GetIndexFromIndices(index, indicList);
		if(intervalIndex > 1)
		{
			if(vecList[intervalIndex].y == vecList[intervalIndex - 1].y)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		else
		{
			return false;
		}
	}
	/// <summary>
	/// 调整所有表情
	/// </summary>
	private void SortAllSprite()
	{
		//将所有表情按照正确位置排序
		for (int i = (m_spriteList.Count - 1); i > 0; i--)
		{
			// Walking back from the last sprite, a sprite on the same line as the next one takes
			// that one's y, so a run of sprites on one line ends at its last sprite's y.
			if(m_spriteList[i].line_index == m_spriteList[i - 1].line_index)
			{
				m_spriteList[i - 1].pos.y = m_spriteList[i].pos.y;
				m_spriteList[i - 1].go.transform.localPosition = m_spriteList[i - 1].pos;
			}
		}
	}
	
	/// <summary>
	/// As a side effect, the label's text is set to str before positions are read, which is why
	/// RealShowEmotionLabel writes the final text back.
	/// </summary>
	private void UpdateCharacterPosition(string str, out BetterList<Vector3> verts, out BetterList<int> indices)
	{
		text = str;
		UpdateNGUIText();
		BetterList<Vector3> vertsTemp = new BetterList<Vector3>();
		BetterList<int> indicTemp = new BetterList<int>();
		// Fills one vertex per printed character and the string index it came from; the two lists
		// line up by position.
		NGUIText.PrintApproximateCharacterPositions(str, vertsTemp, indicTemp);
		verts = vertsTemp;
		indices = indicTemp;
	}
}
