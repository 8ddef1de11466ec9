/*
 * Gives a UITexture its own material on the Unlit/LogoFlash shader and feeds the public settings
 * into its properties. Start creates the material and pushes every value. Setters store the value
 * and, once Start has found the texture, update the matching property, so values set before Start
 * take effect when Start runs. OnDestroy destroys the created material.
 */
using UnityEngine;

[RequireComponent(typeof(UITexture))]
public class UILogoFlash : MonoBehaviour {
	UITexture baseSprite;
	public Color32 m_FlashColor = Color.yellow;
	public float m_Angle = 135;
	public float m_Width = 0.2f;
	public float m_LoopTime = 1f;
    public float m_IntervalTime = 3f;
	
	void Start()
	{
		baseSprite = GetComponent<UITexture>();
		UpdateShader();
	}

	void OnDestroy()
	{
		// The material that UpdateShader made goes with this component; the texture may be gone
		// first, so its field is read as it is.
		if (!ReferenceEquals(baseSprite, null))
		{
			Destroy(baseSprite.material);
		}
	}
	
	public void SetColor(Color32 _col)
	{
		m_FlashColor = _col;
		if (baseSprite != null)
		{
			baseSprite.material.SetColor("_FlashColor", m_FlashColor);
		}
	}
	
	public void SetWidth(float _width)
	{
		m_Width = _width;
		if(baseSprite != null)
		{
			baseSprite.material.SetFloat("_Width", m_Width);
		}
	}
	
	public void SetAngle(float _angle)
	{
		m_Angle = _angle;
		if(baseSprite != null)
		{
			baseSprite.material.SetFloat("_Angle", m_Angle);
		}
	}

	public void SetLoopTime(float _time)
	{
		m_LoopTime = _time;
		if(baseSprite != null)
		{
			baseSprite.material.SetFloat("_LoopTime", m_LoopTime);
		}
	}
    
    public void SetIntervalTime(float _time)
    {
        m_IntervalTime = _time;
        if(baseSprite != null)
        {
            baseSprite.material.SetFloat("_Interval", m_IntervalTime);
        }
    }
	
	private void UpdateShader()
	{
		if(baseSprite != null)
		{
			// A new material per component, so settings on one logo do not reach others.
			baseSprite.material = new Material(Shader.Find("Unlit/LogoFlash"));

			baseSprite.material.SetColor("_FlashColor", m_FlashColor);
			baseSprite.material.SetFloat("_Angle", m_Angle);
			baseSprite.material.SetFloat("_Width", m_Width);
			baseSprite.material.SetFloat("_LoopTime", m_LoopTime);
            baseSprite.material.SetFloat("_Interval", m_IntervalTime);
		}
	}
}
