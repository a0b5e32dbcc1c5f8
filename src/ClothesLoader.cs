/*
 * Reads the clothing rows from the resource text file and keeps them three ways: by ID in a
 * dictionary, as an ID list in file order, and as one ownership record per ID that starts unowned.
 * LoadData must run before any getter, and a lookup of an ID that no row has throws
 * KeyNotFoundException. IsSuit compares suit numbers across three pieces, and BoxLoader reads the
 * own flags to decide which clothes a box can still drop.
 */
using System.Collections.Generic;

/// <summary>
/// The suit bonuses of clothes.
/// </summary>
public enum PropertyAddType
{
    /// <summary>
    /// Null is the value for a piece that gives no suit bonus.
    /// </summary>
    Null,
    HpAdd,
    HeadshotUp,
    KnifeUp,
    HumanUp,
    NonhumanUp,
    MoveUp,
    GoldUp,
}

/// <summary>
/// 衣服原始数据; the pieces of one suit share suitID and its bonus
/// </summary>
public class ClothesOriData
{
    public int ID;
    public string name;
    public int src_index;
    public int suitID;
    public int hp;
    public PropertyAddType specAddtype;
    public int spec_num;
}

public class ClothesRealtimeData
{
    public bool own;
}

/// <summary>
/// 衣服读取类
/// </summary>
public class ClothesLoader
{
    private static List<int> listClothesID = new List<int>();
    private static Dictionary<int, ClothesOriData> datas = new Dictionary<int, ClothesOriData>();
    private static Dictionary<int, ClothesRealtimeData> realtimeDatas = new Dictionary<int, ClothesRealtimeData>();

    /// <summary>
    /// 读取数据; nothing is owned yet
    /// </summary>
    public static void LoadData()
    {
        // Clearing first lets LoadData run again on each new scene without Dictionary.Add failing;
        // a duplicate ID within the file itself still makes Add throw ArgumentException.
        listClothesID.Clear();
        datas.Clear();
        realtimeDatas.Clear();
        string[] content = TxtReadUtil.ReadFromFileInResources(MyString.ClothesDir);
        object[] objs = ParseData.ParseObjects(typeof(ClothesOriData), content, 0, content.Length);
        for (int i = 0; i < objs.Length; i++)
        {
            ClothesOriData t = (ClothesOriData)objs[i];
            datas.Add(t.ID, t);
            listClothesID.Add(t.ID);
            // Every ID read gets its own record, so GetClothesRealtimeData finds one for each ID
            // in listClothesID.
            realtimeDatas.Add(t.ID, new ClothesRealtimeData());
        }
    }

    public static List<int> GetClothesIDs()
    {
        return listClothesID;
    }

    public static ClothesOriData GetClothesOriDataID(int ID)
    {
        return datas[ID];
    }

    public static ClothesRealtimeData GetClothesRealtimeData(int ID)
    {
        return realtimeDatas[ID];
    }

    public static bool IsSuit(int headID, int bodyID, int pantID)
    {
        // The head's suit is the reference; e.g. head and body in suit 3 with the pants in suit 4
        // gives false, and all three must be known IDs or the lookup throws.
        int suitID = datas[headID].suitID;
        return datas[bodyID].suitID == suitID && datas[pantID].suitID == suitID;
    }
}
