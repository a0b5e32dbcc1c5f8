using UnityEngine;
using System.Collections.Generic;

public enum BoxType
{
    Wooden,
    Bronze,
    Silver,
    Gold,
}

public enum BoxDropType
{
    Null,
    Clothes,
    Guns,
    Knifes,
    Goods,
}

public enum BoxDropLevel
{
    Common,
    Uncommon,
    Rare,
    VeryRare,
}

/// <summary>
/// 箱子原始数据
/// </summary>
public class BoxOriData
{
    public int ID;
    public string name;
    public BoxType boxType;
}

/// <summary>
/// 箱子掉落原始数据: one item that a box type drops at one rarity tier
/// </summary>
public class BoxDropOriData
{
    public int ID;
    public BoxType boxType;
    public BoxDropLevel dropLevel;
    public BoxDropType dropType;
    public int itemID;
    public int num;
}

/// <summary>
/// The reward that each box type keeps for later when the goods did not fit.
/// </summary>
public class BoxRealtimeData
{
    public bool HasLaterRewardWooden;
    public BoxDropType boxDropTypeWooden;
    public int boxDropIDWooden;
    public int boxDropNumWooden;
    public bool HasLaterRewardBronze;
    public BoxDropType boxDropTypeBronze;
    public int boxDropIDBronze;
    public int boxDropNumBronze;
    public bool HasLaterRewardSilver;
    public BoxDropType boxDropTypeSilver;
    public int boxDropIDSilver;
    public int boxDropNumSilver;
    public bool HasLaterRewardGold;
    public BoxDropType boxDropTypeGold;
    public int boxDropIDGold;
    public int boxDropNumGold;
}

/// <summary>
/// 箱子读取类
/// </summary>
public class BoxLoader
{
    private static List<int> listBoxID = new List<int>();
    private static Dictionary<int, BoxOriData> datas = new Dictionary<int, BoxOriData>();
    private static List<BoxDropOriData> drops = new List<BoxDropOriData>();
    private static BoxRealtimeData realtimeData = new BoxRealtimeData();

    /// <summary>
    /// 读取数据; the pending slots start empty
    /// </summary>
    public static void LoadData()
    {
        listBoxID.Clear();
        datas.Clear();
        drops.Clear();
        string[] content = TxtReadUtil.ReadFromFileInResources(MyString.BoxDir);
        object[] objs = ParseData.ParseObjects(typeof(BoxOriData), content, 0, content.Length);
        for (int i = 0; i < objs.Length; i++)
        {
            BoxOriData t = (BoxOriData)objs[i];
            datas.Add(t.ID, t);
            listBoxID.Add(t.ID);
        }
        content = TxtReadUtil.ReadFromFileInResources(MyString.BoxDropDir);
        objs = ParseData.ParseObjects(typeof(BoxDropOriData), content, 0, content.Length);
        for (int i = 0; i < objs.Length; i++)
        {
            drops.Add((BoxDropOriData)objs[i]);
        }
        realtimeData = new BoxRealtimeData();
    }

    public static List<int> GetBoxIDs()
    {
        return listBoxID;
    }

    public static BoxOriData GetBoxOriData(int ID)
    {
        return datas[ID];
    }

    public static BoxRealtimeData GetBoxRealtimeData()
    {
        return realtimeData;
    }

    public static bool HasLaterReward(BoxType boxType)
    {
        switch (boxType)
        {
            case BoxType.Wooden:
                return realtimeData.HasLaterRewardWooden;
            case BoxType.Bronze:
                return realtimeData.HasLaterRewardBronze;
            case BoxType.Silver:
                return realtimeData.HasLaterRewardSilver;
            default:
                return realtimeData.HasLaterRewardGold;
        }
    }

    /// <summary>
    /// Whether nothing is left to get in that tier of that box type: every drop there is equipment
    /// the player owns. Goods can always drop again.
    /// </summary>
    public static bool IsBoxDropOwend(BoxType boxType, BoxDropLevel dropLevel)
    {
        return GetDropsLeft(boxType, dropLevel).Count == 0;
    }

    /// <summary>
    /// Draws one drop of that tier among those not owned yet; nothing is set when none is left.
    /// </summary>
    public static void GetBoxDropItem(BoxType boxType, BoxDropLevel dropLevel, ref BoxDropType dropType, ref int dropID, ref int dropNum)
    {
        List<BoxDropOriData> candidates = GetDropsLeft(boxType, dropLevel);
        if (candidates.Count == 0)
        {
            return;
        }
        BoxDropOriData chosen = candidates[Random.Range(0, candidates.Count)];
        dropType = chosen.dropType;
        dropID = chosen.itemID;
        dropNum = chosen.num;
    }

    /// <summary>
    /// The drops of that tier of that box type that the player can still get.
    /// </summary>
    private static List<BoxDropOriData> GetDropsLeft(BoxType boxType, BoxDropLevel dropLevel)
    {
        List<BoxDropOriData> dropsLeft = new List<BoxDropOriData>();
        foreach (BoxDropOriData drop in drops)
        {
            if (drop.boxType == boxType && drop.dropLevel == dropLevel && !IsOwned(drop))
            {
                dropsLeft.Add(drop);
            }
        }
        return dropsLeft;
    }

    private static bool IsOwned(BoxDropOriData drop)
    {
        switch (drop.dropType)
        {
            case BoxDropType.Clothes:
                return ClothesLoader.GetClothesRealtimeData(drop.itemID).own;
            case BoxDropType.Guns:
                return GunLoader.GetGunRealtimeData(drop.itemID).own;
            case BoxDropType.Knifes:
                return KnifeLoader.GetKnifeRealtimeData(drop.itemID).own;
            default:
                return false;
        }
    }
}
