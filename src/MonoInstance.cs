using UnityEngine;

/// <summary>
/// The one live instance of a script: set when it wakes, cleared when it is destroyed.
/// </summary>
public class MonoInstance<T> : MonoBehaviour where T : MonoInstance<T>
{
    public static T instance;

    void Awake()
    {
        instance = (T)this;
    }

    void OnDestroy()
    {
        if (instance == (T)this)
        {
            instance = null;
        }
    }
}
