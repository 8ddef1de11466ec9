/*
 * Attaches a link from a parent object to another GameObject. Runtime speed changes and recursive
 * activation on the parent are then forwarded to that linked object through NsEffectManager.
 */
using UnityEngine;

public class NcDetachObject : NcEffectBehaviour
{
    public GameObject m_LinkGameObject;
    public static NcDetachObject Create(GameObject parentObj, GameObject linkObject)
    {
        NcDetachObject detachObj = parentObj.AddComponent<NcDetachObject>();
        detachObj.m_LinkGameObject = linkObject;
        return detachObj;
    }

    public override void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime)
    {
        if (bRuntime)
        {
            NsEffectManager.AdjustSpeedRuntime(m_LinkGameObject, fSpeedRate);
        }
    }

    public override void OnSetActiveRecursively(bool bActive)
    {
        if (m_LinkGameObject != null) NsEffectManager.SetActiveRecursively(m_LinkGameObject, bActive);
    }

}
