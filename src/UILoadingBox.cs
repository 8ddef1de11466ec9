/*
 * Loading overlay with a spinning background and a percentage label. Until UpdatePress supplies
 * real progress, a timer raises a simulated percentage that slows as it climbs and closes the box
 * at 100. After UpdatePress, this class no longer changes the label or closes the box itself.
 */
using UnityEngine;
using SLua;

public class UILoadingBox : UIViewportItem {
	#region 成员及方法
	public UILabel m_LabelInfo;

	public Transform m_Background;
	
	private float m_PointCount;

	private bool m_UseAutoRun = true;
	#endregion
	#region 初始设置
	private void Start()
	{
		m_PointCount = 0.0f;
		m_LabelInfo.text = "1%";
		// Ticks every 0.1 s: the first 30 percent takes 3 s at 1 per tick, then steps shrink to
		// 0.8, 0.6, 0.4, 0.2 and 0.1.
		InvokeRepeating("UpdatePoint", 0.1f, 0.1f);
	}
	#endregion
	private void Update()
	{
		m_Background.Rotate(Vector3.forward, 500 * Time.deltaTime);
	}
	// 更新加载百分比
	public void UpdatePress(int _value)
	{
		m_UseAutoRun = false;
		m_LabelInfo.text = string.Format("{0}%", _value);
	}
	// 自动加载Loading
	private void UpdatePoint()
	{
		if(m_PointCount < 30)
		{
			++m_PointCount;
		}
		else if(m_PointCount < 50)
		{
			m_PointCount += 0.8f;
		}
		else if(m_PointCount < 75)
		{
			m_PointCount += 0.6f;
		}
		else if(m_PointCount < 90)
		{
			m_PointCount += 0.4f;
		}
		else if(m_PointCount < 95)
		{
			m_PointCount += 0.2f;
		}
		else if(m_PointCount < 100)
		{
			m_PointCount += 0.1f;
		}
		else
		{
			if(m_UseAutoRun)
			{
				OnLoadingFinished();
			}
		}
		
		if(m_UseAutoRun)
		{
			m_LabelInfo.text = string.Format("{0:F0}%", m_PointCount);
		}
	}
	/// <summary>
	/// Loading百分比加载结束
	/// </summary>
	public void OnLoadingFinished()
	{
		UIViewportManager.Install.DestroyChildViewport(this.gameObject);
	}
}
