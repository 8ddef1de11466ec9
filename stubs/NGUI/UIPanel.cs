// Stand-in for NGUI's UIPanel and UIDrawCall: a panel hands each of its widgets a draw call whose render queue follows widget depth.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
	public int depth;
	public int sortingOrder;
	public int startingRenderQueue = 3000;

	// Widgets whose nearest panel is this one get queues from startingRenderQueue up, in depth order.
	void LateUpdate()
	{
		List<UIWidget> list = new List<UIWidget>();
		foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
			if (w.enabled && w.panel == this) list.Add(w);
		list.Sort((a, b) => a.depth.CompareTo(b.depth));
		for (int i = 0; i < list.Count; ++i)
		{
			if (list[i].drawCall == null) list[i].drawCall = new UIDrawCall();
			list[i].drawCall.renderQueue = startingRenderQueue + i;
		}
	}
}

public class UIDrawCall
{
	public int renderQueue;
}
