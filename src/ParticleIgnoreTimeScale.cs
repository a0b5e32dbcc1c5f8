using UnityEngine;

/// <summary>
/// Runs a particle system for some seconds by real time, so it plays while the game is paused.
/// </summary>
public class ParticleIgnoreTimeScale : MonoBehaviour
{
    public ParticleSystem particle;

    private float startTime = 0f;
    private float duration = 0f;

    public void Play(float seconds)
    {
        startTime = Time.realtimeSinceStartup;
        duration = seconds;
        particle.Simulate(0f, true, true);
    }

    void Update()
    {
        float t = Time.realtimeSinceStartup - startTime;
        if (t <= duration)
        {
            particle.Simulate(t, true, true);
        }
    }
}
