using UnityEngine;
using SLua;

public class AnimationStateListener : StateMachineBehaviour {
    public LuaFunction OnEnter;
    public LuaFunction OnExit;

    public LuaFunction OnUpdate;

    public LuaFunction OnMove;

    public LuaFunction OnIk;

    /// <summary>
    /// Returns every listener on the animator's controller, so scripts can assign the Lua callbacks
    /// after the animator exists.
    /// </summary>
    public static AnimationStateListener[] GetBehaviours(Animator animator) {
        return animator.GetBehaviours<AnimationStateListener>();
    }

    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        // Each callback is optional; a state with no Lua handler assigned does nothing.
        if (OnEnter != null)
        {
            // The same three arguments are forwarded unchanged to every handler, so Lua code can
            // branch on state and layer.
            OnEnter.call(animator, stateInfo, layerIndex);
        }
    }

    // OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (OnUpdate != null)
        {
            OnUpdate.call(animator, stateInfo, layerIndex);
        }
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        if (OnExit != null)
        {
            OnExit.call(animator, stateInfo, layerIndex);
        }
    }

    // OnStateMove is called before OnStateUpdate on the frame where root motion is applied
    public override void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        if (OnMove != null)
        {
            OnMove.call(animator, stateInfo, layerIndex);
        }
    }

    // OnStateIK is called right after OnStateMove and can be used to set IK goals
    public override void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        if (OnIk != null)
        {
            OnIk.call(animator, stateInfo, layerIndex);
        }
    }
}
