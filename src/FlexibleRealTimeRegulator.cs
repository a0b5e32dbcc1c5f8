using UnityEngine;

/// <summary>
/// A countdown by real time, so it runs on while the game is paused.
/// </summary>
public class FlexibleRealTimeRegulator
{
    private float endTime = 0f;

    public void ResetPeriodTime(float seconds)
    {
        endTime = Time.realtimeSinceStartup + seconds;
    }

    public bool IsTimeEnd()
    {
        return Time.realtimeSinceStartup >= endTime;
    }
}
