// Stand-in for NsEffectManager (FXMaker effect kit): hands speed and activation changes to the effect behaviours of an object and its children.
using UnityEngine;

public class NsEffectManager
{
    public static void AdjustSpeedRuntime(GameObject target, float fSpeedRate)
    {
        foreach (NcEffectBehaviour effect in target.GetComponentsInChildren<NcEffectBehaviour>(true))
            effect.OnUpdateEffectSpeed(fSpeedRate, true);
    }

    public static void SetActiveRecursively(GameObject target, bool bActive)
    {
        foreach (NcEffectBehaviour effect in target.GetComponentsInChildren<NcEffectBehaviour>(true))
            effect.OnSetActiveRecursively(bActive);
        foreach (Transform child in target.GetComponentsInChildren<Transform>(true))
            child.gameObject.SetActive(bActive);
    }
}
