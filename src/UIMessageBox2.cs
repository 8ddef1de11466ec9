/*
 * Two-button dialog. Each present button gets a handler that ends the loading box, calls its
 * optional Lua callback with the button, then closes the dialog.
 */
using UnityEngine;
using SLua;

public class UIMessageBox2 : UIViewportItem {
	public UILabel m_LabelInfo;
	
	public GameObject onOk;
	public GameObject onCel;
	
	private void Start()
	{
	}
	
	public void SetInfo(string _info, LuaFunction _ok = null, LuaFunction _cancel = null)
	{
		m_LabelInfo.text = _info;
		if(onOk != null)
		{
			// Assignment replaces any handler left by an earlier SetInfo call.
			UIEventListener.Get(onOk).onClick = (o)=>{
				UIViewportManager.Install.FinishedLoadingBox();
				if(_ok != null)
				{
					_ok.call(onOk);
				}
				UIViewportManager.Install.DestroyChildViewport(this.gameObject);
			};
		}
		if(onCel != null)
		{
			UIEventListener.Get(onCel).onClick = (o)=>{
				UIViewportManager.Install.FinishedLoadingBox();
				if(_cancel != null)
				{
					_cancel.call(onCel);
				}
				UIViewportManager.Install.DestroyChildViewport(this.gameObject);
			};
		}
	}
}
