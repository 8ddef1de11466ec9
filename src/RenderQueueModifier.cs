/*
 * Keeps the renderers under this object layered against NGUI. In FRONT mode it finds the nearest
 * UIPanel up the hierarchy and sets the renderers' sorting order one above the panel's. In BACK
 * mode it takes a UIWidget under the parent and sets their material render queue from the widget's
 * draw call. Start resolves the target once, and FixedUpdate polls it, writing only when the
 * computed value changes.
 */
using UnityEngine;
using System.Collections;

public class RenderQueueModifier : MonoBehaviour
{
		public RenderType m_type = RenderType.FRONT;

		UIWidget m_target;
		UIPanel m_panel;
		Renderer[] _renderers;
		int _lastQueue;

		public enum RenderType
		{
				FRONT,
				BACK
		}

		// Use this for initialization
		void Start ()
		{
				_renderers = GetComponentsInChildren<Renderer> ();
		
				if (m_type == RenderType.FRONT) {
						// Requires a parent. The search starts there and climbs until a UIPanel is
						// found or the root is passed.
						GameObject go = gameObject.transform.parent.gameObject;
						m_panel = go.GetComponent<UIPanel> ();
						while (m_panel == null && go.transform.parent != null) {
								go = go.transform.parent.gameObject;
								m_panel = go.GetComponent<UIPanel> ();
						}

						if (m_panel == null) {
								Debug.LogError ("RenderQueueModifier没有找到相关的UIPanel!!");
						}
				} else {
						m_target = gameObject.transform.parent.gameObject.GetComponentInChildren<UIWidget> ();
			
						if (m_target == null) {
								Debug.LogError ("RenderQueueModifier没有找到相关的UIWidget!!");
						}
			
						if (m_target != null && m_target.drawCall == null) {
								Debug.LogError ("RenderQueueModifier没有找到相关的UIWidget.drawCall!!");
						}
				}
		}

		void FixedUpdate ()
		{
				int _renderQueue = 0;
				if (m_type == RenderType.FRONT) {
						if (m_panel == null) {
								return;
						}
						_renderQueue = m_panel.sortingOrder + 1;

						if (_lastQueue != _renderQueue) {
								_lastQueue = _renderQueue;
								foreach (Renderer render in _renderers) {
										render.sortingOrder = _lastQueue;
										Debug.Log ("成功设置Render Queue FRONT 层级为:" + _lastQueue);
								}
						}
				} else {
						if (m_target == null || m_target.drawCall == null) {
								return;
						}
						_renderQueue = m_target.drawCall.renderQueue;
						// Only BACK reaches this branch, so the queue ends one below the draw
						// call's, e.g. 3000 becomes 2999.
						_renderQueue += (m_type == RenderType.FRONT) ? 1 : -1;
            
						if (_lastQueue != _renderQueue) {
								_lastQueue = _renderQueue;
								foreach (Renderer render in _renderers) {
										render.material.renderQueue = _lastQueue;
										Debug.Log ("成功设置Render Queue BACK 层级为:" + _lastQueue);
								}
						}
				}
		}
}
