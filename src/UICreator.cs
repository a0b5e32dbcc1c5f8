using UnityEngine;

/// <summary>
/// Creates a UI prefab on demand and destroys it again when the screen is flagged to go.
/// </summary>
public class UICreator
{
    public bool willDestroy = false;

    private GameObject uiObject;

    /// <summary>
    /// The copy is named after the prefab, without Unity's "(Clone)", so it is found by that name.
    /// </summary>
    public GameObject createUI(Transform parent, string path)
    {
        GameObject prefab = Resources.Load(path) as GameObject;
        uiObject = Object.Instantiate(prefab, prefab.transform.position, prefab.transform.rotation) as GameObject;
        uiObject.transform.parent = parent;
        uiObject.name = prefab.name;
        return uiObject;
    }

    public void destroyUI()
    {
        if (uiObject != null)
        {
            Object.Destroy(uiObject);
            uiObject = null;
        }
    }
}
