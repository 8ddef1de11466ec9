// Stand-in for NcEffectBehaviour (FXMaker effect kit): the base of effect scripts, told of speed and activation changes.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
    public virtual void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime) { }

    public virtual void OnSetActiveRecursively(bool bActive) { }
}
