/*
 * RunningObject turns by its speed in degrees per second of game time: 40 frames at 20 fps are 2
 * s, so 45 degrees per second gives a 90 degree turn about (1,1,0).
 */
using UnityEngine;
using Xunit;

public class EngineTests
{
    [Fact]
    public void RunningObjectTurnsAboutItsAxisBySpeedDegreesPerSecondOfGameTime()
    {
        EngineLoop.Reset();
        Application.targetFrameRate = 20;
        var go = new GameObject("Spinner");
        var runner = go.AddComponent<RunningObject>();
        runner.m_RunningSpeed = 45f;
        runner.m_Axis = new Vector3(1, 1, 0);

        EngineLoop.Frames(40);

        Assert.Equal(2f, Time.time, 3);
        Assert.True(Quaternion.Angle(Quaternion.AngleAxis(90f, new Vector3(1, 1, 0)), go.transform.localRotation) < 0.01f);
    }
}
