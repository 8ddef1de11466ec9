/*
 * One-button dialog. SetInfo shows the message; clicking the button ends the loading box, calls
 * the optional Lua callback with the button, then closes the dialog.
 */
using UnityEngine;
using SLua;

public class UIMessageBox1 : UIViewportItem {
	public UILabel m_LabelInfo;
	
	public GameObject onOk;
	
	private void Start()
	{
	}
	
	public void SetInfo(string _info, LuaFunction _ok = null)
	{
		m_LabelInfo.text = _info;
		if(onOk != null)
		{
			UIEventListener.Get(onOk).onClick = (o)=>{
				UIViewportManager.Install.FinishedLoadingBox();
				if(_ok != null)
				{
					_ok.call(onOk);
				}
				UIViewportManager.Install.DestroyChildViewport(this.gameObject);
			};
		}
	}
}
