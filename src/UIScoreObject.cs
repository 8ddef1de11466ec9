/*
 * Shows a number as a row of digit sprites, one pooled object per character of the score text,
 * with an optional marker sprite placed before the digits. Setting Score to a new value runs
 * UpdateScore. UpdateScore returns the previous digits to UIScoreNumberManager, requests fresh
 * ones under this object and names each sprite m_SpriteNmae plus the character. It then lays the
 * row out by m_Side. SetAlpha applies to the current digits and the marker, and the stored alpha
 * is reused for digits built later.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 숫자조립 Sprite로 점수를 표시하는 컴포넌트.
/// </summary>
public class UIScoreObject : MonoBehaviour
{
	public enum Side
	{
		Left,
		Center,
		Right,
	}


	/// <summary>
	/// 표시할 숫자.
	/// </summary>
	public long Score
    {
        get
        {
            return mScore;
        }
        set
        {
            // Rebuilds only on a change; since mScore starts at -1, the first assignment of any
            // other value builds the digits.
            if(mScore != value)
            {
                mScore = value;
                UpdateScore();
            }
        }
    }

	/// <summary>
	/// 숫자의 Prefab.
	/// </summary>
	public GameObject m_NumberPrefab;
    public GameObject m_NumberMaker;
    public Side m_Side;
    public string m_SpriteNmae = string.Empty;
    public int m_Depth = 1;

    private long mScore = -1;
    private float mAlpha = 1;
	
	/// <summary>
	/// 숫자의 리스트.
	/// </summary>
	private List<GameObject> mGameObjectList = new List<GameObject>();

    void Start()
    {

    }


    void TestUpdateScore()
    {
        this.Score--;
    }

    public float GetAlpha()
    {
        return mAlpha;
    }

    public void SetAlpha(float _value)
    {
        mAlpha = _value;

        foreach (GameObject go in mGameObjectList)
        {
            UISprite sprite = go.GetComponent<UISprite>();
            if (sprite != null)
            {
                sprite.alpha = _value;
            }
        }

        if (m_NumberMaker != null)
        {
            UISprite sprite = m_NumberMaker.GetComponent<UISprite>();
            if (sprite != null)
            {
                sprite.alpha = _value;
            }
        }
        
    }


    void UpdateScore()
	{
		if(mGameObjectList != null)
		{   
            foreach (GameObject go in mGameObjectList)
            {
                // Hands each old digit back to the manager, which deactivates it for reuse while
                // it is still in its pool.
                UIScoreNumberManager.Instance.DestroyPrefab(go);
            }

			mGameObjectList.Clear();
		}
		else
		{
			mGameObjectList = new List<GameObject>();
		}
		
		
		// One digit object per character; for a negative score the minus sign also becomes a
		// sprite, named with a trailing '-'.
		string scoreString = mScore.ToString();
		
		
		for(int index = 0; index < scoreString.Length; ++index)
		{
            GameObject numberObject = UIScoreNumberManager.Instance.AddChild(gameObject, m_NumberPrefab);

            // AddChild resets localScale to one, so the prefab's own scale is restored here.
            numberObject.transform.localScale = m_NumberPrefab.transform.localScale;

			UISprite numberSprite = numberObject.GetComponent<UISprite>();
			numberSprite.spriteName = m_SpriteNmae + scoreString[index];
			// Sizes the sprite to the chosen image so the localSize read during layout below
			// matches it.
			numberSprite.MakePixelPerfect();
            numberSprite.alpha = mAlpha;
			numberSprite.depth = m_Depth;
            mGameObjectList.Add(numberObject);
		}

        // Left: digits start right of the marker's width, each at the previous x plus the previous
        // digit's width; marker 20 and digits 10, 12 give x = 20 and 30. The marker itself is not
        // moved.
        if (m_Side == Side.Left)
        {
            Vector3 vec3Pos = Vector3.zero;

            if (m_NumberMaker != null)
                vec3Pos.x += m_NumberMaker.GetComponent<UISprite>().localSize.x;

            for (int index = 0; index < mGameObjectList.Count; index++)
            {
                GameObject go = mGameObjectList[index];
				go.transform.localPosition = vec3Pos;
				
				vec3Pos.x = vec3Pos.x + mGameObjectList[index].GetComponent<UISprite>().localSize.x;
            }
        }
        else if (m_Side == Side.Right)
        {
            // Right: the row is shifted left by its total width so it ends at x = 0; with marker
            // 20 and digits 10, 12 the total is 42, so the marker goes to -42 and the digits to
            // -22 and -12.
            float fWidth = 0;

            if (m_NumberMaker != null)
                fWidth += m_NumberMaker.GetComponent<UISprite>().localSize.x;

            for (int index = 0; index < mGameObjectList.Count; index++)
            {
                fWidth = fWidth + mGameObjectList[index].GetComponent<UISprite>().localSize.x;
            }

            Vector3 vec3Pos = Vector3.left * fWidth;

            if (m_NumberMaker != null)
            {
                m_NumberMaker.transform.localPosition = vec3Pos;
                vec3Pos.x += m_NumberMaker.GetComponent<UISprite>().localSize.x;
            }

            for (int index = 0; index < mGameObjectList.Count; index++)
            {
                GameObject go = mGameObjectList[index];
                go.transform.localPosition = vec3Pos;

                vec3Pos.x = vec3Pos.x + mGameObjectList[index].GetComponent<UISprite>().localSize.x;
                
            }
        }
        else
        {
            float fWidth = 0;

            if (m_NumberMaker != null)
                fWidth += m_NumberMaker.GetComponent<UISprite>().localSize.x;

            for (int index = 0; index < mGameObjectList.Count; index++)
            {
                fWidth += mGameObjectList[index].GetComponent<UISprite>().localSize.x;
            }

            // Center: each position is the previous one plus half of each neighbour's width,
            // starting half the total width left of zero; with marker 20 and digits 10, 12 the
            // start is -21, the marker goes to -11 and the digits to 4 and 15.
            Vector3 vec3Pos = Vector3.left * fWidth * 0.5f;

            if (m_NumberMaker != null)
            {
                vec3Pos.x = vec3Pos.x + (m_NumberMaker.GetComponent<UISprite>().localSize.x * 0.5f);
                m_NumberMaker.transform.localPosition = vec3Pos;
            }
            
            for (int index = 0; index < mGameObjectList.Count; index++)
            {
                if (index == 0)
                {
                    if (m_NumberMaker != null)
                    {
                        vec3Pos.x = vec3Pos.x + (m_NumberMaker.GetComponent<UISprite>().localSize.x * 0.5f + mGameObjectList[index].GetComponent<UISprite>().localSize.x * 0.5f);
                    }
                    else
                    {
                        vec3Pos.x = vec3Pos.x + (mGameObjectList[index].GetComponent<UISprite>().localSize.x * 0.5f);
                    }
                }
                else
                {
                    vec3Pos.x = vec3Pos.x + (mGameObjectList[index].GetComponent<UISprite>().localSize.x * 0.5f + mGameObjectList[index - 1].GetComponent<UISprite>().localSize.x * 0.5f);
                }

                GameObject go = mGameObjectList[index];
                go.transform.localPosition = vec3Pos;
            }
        }
	}
}
