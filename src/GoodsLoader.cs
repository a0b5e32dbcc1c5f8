using System.Collections.Generic;

/// <summary>
/// The kinds of goods that enemies and boxes drop.
/// </summary>
public enum DropGoodsType
{
    BloodVial,
    BigBloodVial,
    PistolAmmo,
    ShotgunAmmo,
    RifleAmmo,
    GunPart1,
    GunPart2,
    GunPart3,
    GunPart4,
    Whisky,
}

/// <summary>
/// 物品原始数据; capacity is how many of that kind the player can carry
/// </summary>
public class GoodsOriData
{
    public int ID;
    public string name;
    public DropGoodsType dropGoodsType;
    public int capacity;
}

/// <summary>
/// How many of one kind of goods the player carries.
/// </summary>
public class GoodsRealtimeData
{
    public int num;
}

/// <summary>
/// 物品读取类; one row a kind of goods
/// </summary>
public class GoodsLoader
{
    private static List<int> listGoodsID = new List<int>();
    private static Dictionary<int, GoodsOriData> datas = new Dictionary<int, GoodsOriData>();
    private static Dictionary<DropGoodsType, GoodsRealtimeData> realtimeDatas = new Dictionary<DropGoodsType, GoodsRealtimeData>();

    /// <summary>
    /// 读取数据; the player carries nothing yet
    /// </summary>
    public static void LoadData()
    {
        listGoodsID.Clear();
        datas.Clear();
        realtimeDatas.Clear();
        string[] content = TxtReadUtil.ReadFromFileInResources(MyString.GoodsDir);
        object[] objs = ParseData.ParseObjects(typeof(GoodsOriData), content, 0, content.Length);
        for (int i = 0; i < objs.Length; i++)
        {
            GoodsOriData t = (GoodsOriData)objs[i];
            datas.Add(t.ID, t);
            listGoodsID.Add(t.ID);
            realtimeDatas.Add(t.dropGoodsType, new GoodsRealtimeData());
        }
    }

    public static List<int> GetGoodsIDs()
    {
        return listGoodsID;
    }

    public static GoodsOriData GetGoodsOriData(int ID)
    {
        return datas[ID];
    }

    public static GoodsRealtimeData GetGoodsRealtimeData(DropGoodsType goodsType)
    {
        return realtimeDatas[goodsType];
    }

    /// <summary>
    /// Whether num more of that kind still fit within its capacity.
    /// </summary>
    public static bool GetGoodHasEnooughSpace(DropGoodsType goodsType, int num)
    {
        foreach (GoodsOriData goodsOriData in datas.Values)
        {
            if (goodsOriData.dropGoodsType == goodsType)
            {
                return realtimeDatas[goodsType].num + num <= goodsOriData.capacity;
            }
        }
        return false;
    }
}
