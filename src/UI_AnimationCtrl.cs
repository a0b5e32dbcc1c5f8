/*
 * Drives a scale tween on its own transform from the real-time clock, so it keeps running while
 * game time is paused; Show and Hide both restart it from the far end.
 */
using UnityEngine;

public enum UIAnimationType
{
    Alpha_Scale,
}

/// <summary>
/// Scales a panel in when it shows and out when it hides, by real time, and calls the callbacks
/// given to Show when either ends.
/// </summary>
public class UI_AnimationCtrl : MonoBehaviour
{
    public float duration = 0.25f;

    private System.Action shownCallback;
    private System.Action hiddenCallback;
    private bool isShowing = false;
    private bool isPlaying = false;
    private float startTime = 0f;

    public void Show(UIAnimationType animationType, System.Action shown, System.Action hidden)
    {
        shownCallback = shown;
        hiddenCallback = hidden;
        // Each Show replaces both callbacks; a later Hide fires the hidden one stored here.
        Play(true);
    }

    public void Hide(bool immediately)
    {
        Play(false);
        if (immediately)
        {
            // Finishing at once snaps the scale to zero and runs the hidden callback within this
            // same call.
            Finish();
        }
    }

    private void Play(bool show)
    {
        isShowing = show;
        isPlaying = true;
        startTime = Time.realtimeSinceStartup;
        transform.localScale = show ? Vector3.zero : Vector3.one;
    }

    void Update()
    {
        if (!isPlaying)
        {
            return;
        }
        // t is the elapsed fraction: with duration 0.25, 0.1 seconds in gives 0.4, so the scale is
        // 0.4 when showing and 0.6 when hiding.
        float t = (Time.realtimeSinceStartup - startTime) / duration;
        if (t >= 1f)
        {
            Finish();
        }
        else
        {
            transform.localScale = Vector3.one * (isShowing ? t : 1f - t);
        }
    }

    private void Finish()
    {
        isPlaying = false;
        transform.localScale = isShowing ? Vector3.one : Vector3.zero;
        System.Action callback = isShowing ? shownCallback : hiddenCallback;
        if (callback != null)
        {
            callback();
        }
    }
}
