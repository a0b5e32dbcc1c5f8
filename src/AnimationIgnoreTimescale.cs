using UnityEngine;

/// <summary>
/// Plays a clip of an Animation by real time, so it runs on while the game is paused.
/// </summary>
public class AnimationIgnoreTimescale : MonoBehaviour
{
    public Animation target;

    private AnimationState state;
    private bool reverse = false;
    private bool loop = false;
    private float lastTime = 0f;

    public void Play(string clipName, bool _reverse, bool _loop)
    {
        state = target[clipName];
        reverse = _reverse;
        loop = _loop;
        state.time = reverse ? state.length : 0f;
        lastTime = Time.realtimeSinceStartup;
    }

    void Update()
    {
        if (state == null)
        {
            return;
        }
        float delta = Time.realtimeSinceStartup - lastTime;
        lastTime = Time.realtimeSinceStartup;
        state.time += reverse ? -delta : delta;
        if (state.time < 0f || state.time > state.length)
        {
            // A loop starts over; otherwise the clip stops on its last frame.
            bool atEnd = state.time > state.length;
            state.time = loop == atEnd ? 0f : state.length;
            if (!loop)
            {
                state = null;
            }
        }
    }
}
