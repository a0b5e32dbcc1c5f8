using UnityEngine;

public enum AudioName
{
    ui_button_close,
}

/// <summary>
/// Plays the game's sounds; clips holds one clip per AudioName.
/// </summary>
public class AudioController : MonoBehaviour
{
    private static AudioController instance;

    public AudioSource audioSource;

    public AudioClip[] clips;

    void Awake()
    {
        instance = this;
    }

    public static AudioController GetInstance()
    {
        return instance;
    }

    public void PlaySound(AudioName audioName, float volume)
    {
        audioSource.PlayOneShot(clips[(int)audioName], volume);
    }
}
