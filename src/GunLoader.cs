/*
 * Reads the gun table from Resources and keeps, per gun ID, its fixed row and a separate ownership
 * record that starts unowned; the shop list looks guns up by ID. LoadData must run first, since
 * every getter indexes the dictionaries and throws on an unknown ID.
 */
using System.Collections.Generic;

/// <summary>
/// 枪原始数据; the ID is the gun's kind times 11 plus its upgrade level
/// </summary>
public class GunOriData
{
    public int ID;
    public string name;
}

public class GunRealtimeData
{
    public bool own;
}

/// <summary>
/// 枪读取类
/// </summary>
public class GunLoader
{
    private static List<int> listGunID = new List<int>();
    private static Dictionary<int, GunOriData> datas = new Dictionary<int, GunOriData>();
    private static Dictionary<int, GunRealtimeData> realtimeDatas = new Dictionary<int, GunRealtimeData>();

    /// <summary>
    /// 读取数据; nothing is owned yet
    /// </summary>
    public static void LoadData()
    {
        // Clearing first lets LoadData run again without Add throwing on IDs already present.
        listGunID.Clear();
        datas.Clear();
        realtimeDatas.Clear();
        string[] content = TxtReadUtil.ReadFromFileInResources(MyString.GunDir);
        object[] objs = ParseData.ParseObjects(typeof(GunOriData), content, 0, content.Length);
        for (int i = 0; i < objs.Length; i++)
        {
            GunOriData t = (GunOriData)objs[i];
            // A repeated ID in the table makes Add throw, so each row needs its own ID.
            datas.Add(t.ID, t);
            listGunID.Add(t.ID);
            realtimeDatas.Add(t.ID, new GunRealtimeData());
        }
    }

    public static List<int> GetGunIDs()
    {
        return listGunID;
    }

    public static GunOriData GetGunOriData(int ID)
    {
        return datas[ID];
    }

    public static GunRealtimeData GetGunRealtimeData(int ID)
    {
        return realtimeDatas[ID];
    }
}
