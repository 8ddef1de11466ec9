/*
 * Two screen orientations, with Portrait stored as 0 and LandScape as 1.
 */
using UnityEngine;

public enum UniWebViewOrientation{
    Portrait = 0, LandScape = 1
}
