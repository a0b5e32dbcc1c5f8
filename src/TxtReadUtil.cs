using UnityEngine;

public class TxtReadUtil
{
    /// <summary>
    /// The non-empty lines of a text file under Resources, its path given without the extension.
    /// </summary>
    public static string[] ReadFromFileInResources(string path)
    {
        TextAsset textAsset = Resources.Load(path) as TextAsset;
        return textAsset.text.Split(new string[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
    }
}
