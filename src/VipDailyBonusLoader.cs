/*
 * Loads the VIP daily bonus table into two static caches, works out a VIP level from the player's
 * spending, and maps that level to reward picks, description text and stat bonuses. LoadData must
 * run before GetVipDailyBonusOriData or GetLevelReward, since both read the caches it fills.
 * GetVipPoints feeds GetVipLevel, and GetCurLevelNeedPoints repeats the same thresholds as lower
 * bounds. The remaining methods take the level from the caller rather than computing it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// VIP每日加成读取类
/// </summary>
public class VipDailyBonusLoader {
    /// <summary>
    /// Passed to ParseData.ParseObjects as its last argument; GetLevelReward indexes list positions
    /// up to 26, so levels 6 and 7 need at least 27 loaded rows.
    /// </summary>
    private static int NUM = 27;

    #region 每日奖励数据
    /// <summary>
    /// VIP每日奖励数据ID
    /// </summary>
    private static List<int> listVipDailyBonusID = new List<int>();
    /// <summary>
    /// VIP每日奖励原始数据
    /// </summary>
    private static Dictionary<int, VipDailyBonusOriData> datas = new Dictionary<int, VipDailyBonusOriData>();

    /// <summary>
    /// 读取数据
    /// </summary>
    public static void LoadData()
    {
        string[] content = TxtReadUtil.ReadFromFileInResources(MyString.VipDailyBonusDir);
        object[] objs = ParseData.ParseObjects(typeof(VipDailyBonusOriData), content, 0, NUM);
        for (int i = 0; i < objs.Length; i++)
        {
            VipDailyBonusOriData t = (VipDailyBonusOriData)objs[i];
            // Dictionary.Add throws on a repeated ID, and neither collection is ever cleared, so a
            // second LoadData call throws on the first row.
            datas.Add(t.ID, t);
            // The list keeps file order, and GetLevelReward picks rows by position in this list,
            // not by ID.
            listVipDailyBonusID.Add(t.ID);
        }
    }
    /// <summary>
    /// 获得VIP类型ID
    /// </summary>
    public static List<int> GetVipDailyBonusKindIDs()
    {
        // Returns the cached list itself, so changes made by a caller alter the shared data.
        return listVipDailyBonusID;
    }
    /// <summary>
    /// 根据ID获取数据
    /// </summary>
    public static VipDailyBonusOriData GetVipDailyBonusOriData(int ID)
    {
        // The indexer throws KeyNotFoundException for an ID that was not loaded.
        return datas[ID];
    }
    #endregion

    #region VIP加成属性
    /// <summary>
    /// 获取Vip分值
    /// </summary>
    public static int GetVipPoints()
    {
        AchievementRealtimeData realtimeData = AchievementLoader.GetAchievementRealtimeData();
        // With no achievement data the score is 0, which GetVipLevel maps to level 0.
        if (realtimeData == null)
            return 0;
        int vipPoints = realtimeData.spend_gem;
        // Integer division drops the remainder, e.g. 450 gems plus 1000 gold gives 450 + 5 = 455
        // points, and 199 gold adds nothing.
        vipPoints += realtimeData.spend_gold / 200;
        return vipPoints;
    }
    /// <summary>
    /// 根据分值获取VIP等级
    /// </summary>
    public static int GetVipLevel()
    {
        int vipPoints = GetVipPoints();
        // Each branch is an exclusive upper bound; 455 points fails "< 250" and passes "< 500", so
        // the level is 1, while 5000 and above is level 7.
        if (vipPoints < 250)
            return 0;
        else if (vipPoints < 500)
            return 1;
        else if (vipPoints < 1000)
            return 2;
        else if (vipPoints < 1600)
            return 3;
        else if (vipPoints < 2400)
            return 4;
        else if (vipPoints < 3600)
            return 5;
        else if (vipPoints < 5000)
            return 6;
        else
            return 7;
    }
    /// <summary>
    /// 当前状态是否是最高等级
    /// </summary>
    public static bool IsCurLevelIsMaxLevel(int curLevel)
    {
        return curLevel >= 7;
    }
    /// <summary>
    /// 获取当前等级需要的积分
    /// </summary>
    public static int GetCurLevelNeedPoints(int curLevel)
    {
        // Each case returns the smallest score that GetVipLevel maps to that level, e.g. 1000 is
        // the first score at level 3; levels outside 0–7 get a value far above any threshold.
        switch (curLevel)
        {
            case 0:
                return 0;
            case 1:
                return 250;
            case 2:
                return 500;
            case 3:
                return 1000;
            case 4:
                return 1600;
            case 5:
                return 2400;
            case 6:
                return 3600;
            case 7:
                return 5000;
            default:
                return 100000000;
        }
    }
    /// <summary>
    /// 当前等级是否有等级奖励
    /// </summary>
    public static bool HaveReward(int curLevel)
    {
        // Matches GetLevelReward, which adds nothing for levels below 2.
        return curLevel >= 2;
    }
    public static void GetLevelReward(int level, ref List<int> item_ids, ref List<int> item_nums)
    {
        int minValue = 0;
        int maxValue = 26;

        // Levels are paired into three bands of nine list positions each: 2–3 use 0–8, 4–5 use
        // 9–17, and 6–7 use 18–26; any other level returns with the lists unchanged.
        switch (level)
        {
            case 2:
            case 3:
                minValue = 0;
                maxValue = 8;
                break;
            case 4:
            case 5:
                minValue = 9;
                maxValue = 17;
                break;
            case 6:
            case 7:
                minValue = 18;
                maxValue = 26;
                break;
            default:
                return;
        }

        // Unity's integer Random.Range excludes its upper bound, hence the +1 so position maxValue
        // can be drawn.
        int firstIndex = Random.Range(minValue, maxValue + 1);
        int secondIndex = Random.Range(minValue, maxValue + 1);
        // Re-rolls until the two picks differ; with nine positions per band a distinct pick always
        // exists, so the loop ends.
        while (firstIndex == secondIndex)
        {
            secondIndex = Random.Range(minValue, maxValue + 1);
        }
        // Only the item1 fields of each picked row are used, and the two picks are appended, not
        // replacing earlier contents of the lists.
        item_ids.Add(datas[listVipDailyBonusID[firstIndex]].item1_id);
        item_ids.Add(datas[listVipDailyBonusID[secondIndex]].item1_id);
        item_nums.Add(datas[listVipDailyBonusID[firstIndex]].item1_num);
        item_nums.Add(datas[listVipDailyBonusID[secondIndex]].item1_num);
    }
    /// <summary>
    /// 获取当前描述
    /// </summary>
    public static string GetCurLevelDescribe(int curLevel)
    {
        string pStr1 = string.Empty;
        string pStr2 = string.Empty;
        string pStr3 = string.Empty;
        string pStr4 = string.Empty;
        string pStr5 = string.Empty;

        // Levels 0 and any value outside 1–7 leave all five lines empty.
        switch (curLevel)
        {
            case 0:
                break;
            case 1:
                pStr1 = "1.免费持续一天3次";
                pStr2 = string.Empty;
                pStr3 = string.Empty;
                pStr4 = string.Empty;
                pStr5 = string.Empty;
                break;
            case 2:
                pStr1 = "1.免费持续一天3次";
                pStr2 = "2.每天免费供应";
                pStr3 = string.Empty;
                pStr4 = string.Empty;
                pStr5 = string.Empty;
                break;
            case 3:
                pStr1 = "1.免费持续一天4次";
                pStr2 = "2.每天免费供应";
                pStr3 = "3.HP 提高 +30";
                pStr4 = string.Empty;
                pStr5 = string.Empty;
                break;
            case 4:
                pStr1 = "1.免费持续一天4次";
                pStr2 = "2.每天免费供应";
                pStr3 = "3.HP 提高 +30";
                pStr4 = "4.伤害增加 +10%";
                pStr5 = string.Empty;
                break;
            case 5:
                pStr1 = "1.免费持续一天5次";
                pStr2 = "2.每天免费供应";
                pStr3 = "3.HP 提高 +30";
                pStr4 = "4.伤害提高 +10%";
                pStr5 = "5.防御 +8";
                break;
            case 6:
                pStr1 = "1.免费持续一天7次";
                pStr2 = "2.每天免费供应";
                pStr3 = "3.HP 提高 +40";
                pStr4 = "4.伤害提高 +20%";
                pStr5 = "5.防御值 +12";
                break;
            case 7:
                pStr1 = "1.免费持续一天10次";
                pStr2 = "2.每天免费供应";
                pStr3 = "3.HP 提高 +50";
                pStr4 = "4.伤害提高 +40%";
                pStr5 = "5.防御 +12";
                break;
        }

        // Always joins five slots with four newlines, so unused slots become blank lines; level 0
        // yields just the four newlines.
        return pStr1 + "\n" + pStr2 + "\n" + pStr3
                    + "\n" + pStr4 + "\n" + pStr5;
    }

    /// <summary>
    /// Values are added onto the existing totals rather than assigned, so calling this twice for
    /// the same object doubles the bonus; unknown levels add nothing.
    /// </summary>
    public static void SetVipPropertyAdd(int curLevel, PropertyAdd propertyAdd)
    {
        switch (curLevel)
        {
            case 0:
                break;
            case 1:
                propertyAdd.FreeContinueTimes += 3;
                break;
            case 2:
                propertyAdd.FreeContinueTimes += 3;
                break;
            case 3:
                propertyAdd.FreeContinueTimes += 4;
                propertyAdd.HpIncrease += 30;
                break;
            case 4:
                propertyAdd.FreeContinueTimes += 4;
                propertyAdd.HpIncrease += 30;
                propertyAdd.AllDamageUp += 0.1f;
                break;
            case 5:
                propertyAdd.FreeContinueTimes += 5;
                propertyAdd.HpIncrease += 30;
                propertyAdd.AllDamageUp += 0.1f;
                propertyAdd.defence += 0.08f;
                break;
            case 6:
                propertyAdd.FreeContinueTimes += 7;
                propertyAdd.HpIncrease += 40;
                propertyAdd.AllDamageUp += 0.2f;
                propertyAdd.defence += 0.12f;
                break;
            case 7:
                propertyAdd.FreeContinueTimes += 10;
                propertyAdd.HpIncrease += 50;
                propertyAdd.AllDamageUp += 0.4f;
                propertyAdd.defence += 0.12f;
                break;
        }
    }
    /// <summary>
    /// 获取防御值
    /// </summary>
    public static int GetVipDefence(int curLevel)
    {
        // Levels 0–4 break out of the switch and, like any unlisted level, reach the final return
        // of 0.
        switch (curLevel)
        {
            case 0:
                break;
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                return 8;
            case 6:
                return 12;
            case 7:
                return 12;
        }

        return 0;
    }
    #endregion
}
