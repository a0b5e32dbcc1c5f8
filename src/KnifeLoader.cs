/*
 * Loads the knife table as guns are loaded: one row per knife, indexed by ID, with an ownership
 * flag kept apart from the fixed data so it can change while the row stays as read. The getters
 * throw for IDs not loaded, so LoadData comes first.
 */
using System.Collections.Generic;

/// <summary>
/// 小刀原始数据
/// </summary>
public class KnifeOriData
{
    public int ID;
    public string name;
}

public class KnifeRealtimeData
{
    public bool own;
}

/// <summary>
/// 小刀读取类
/// </summary>
public class KnifeLoader
{
    private static List<int> listKnifeID = new List<int>();
    private static Dictionary<int, KnifeOriData> datas = new Dictionary<int, KnifeOriData>();
    private static Dictionary<int, KnifeRealtimeData> realtimeDatas = new Dictionary<int, KnifeRealtimeData>();

    /// <summary>
    /// 读取数据; nothing is owned yet
    /// </summary>
    public static void LoadData()
    {
        listKnifeID.Clear();
        datas.Clear();
        realtimeDatas.Clear();
        // Each non-empty line of the file becomes one KnifeOriData, its columns filling ID and
        // then name.
        string[] content = TxtReadUtil.ReadFromFileInResources(MyString.KnifeDir);
        object[] objs = ParseData.ParseObjects(typeof(KnifeOriData), content, 0, content.Length);
        for (int i = 0; i < objs.Length; i++)
        {
            KnifeOriData t = (KnifeOriData)objs[i];
            datas.Add(t.ID, t);
            listKnifeID.Add(t.ID);
            realtimeDatas.Add(t.ID, new KnifeRealtimeData());
        }
    }

    public static List<int> GetKnifeIDs()
    {
        // Callers share this list, in file order; altering it alters the loader's.
        return listKnifeID;
    }

    public static KnifeOriData GetKnifeOriData(int ID)
    {
        return datas[ID];
    }

    public static KnifeRealtimeData GetKnifeRealtimeData(int ID)
    {
        return realtimeDatas[ID];
    }
}
