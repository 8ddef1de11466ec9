// Stand-in for ICODES.STUDIO.Web.InputTools (ICODES WWebView plugin): the mouse state the web view takes, read from the engine's Input.
using UnityEngine;

namespace ICODES.STUDIO.Web
{
    public static class InputTools
    {
        // state: 1 left button down, 2 up, 3 held, 4 wheel turned (deltaX = wheel steps), 0 none.
        public static bool GetMouseState(ref int state, ref int deltaX)
        {
            deltaX = (int)Input.mouseScrollDelta.y;
            state = Input.GetMouseButtonDown(0) ? 1 : Input.GetMouseButtonUp(0) ? 2 : Input.GetMouseButton(0) ? 3 : deltaX != 0 ? 4 : 0;
            return state != 0;
        }
    }
}
