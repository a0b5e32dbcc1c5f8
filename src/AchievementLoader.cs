/// <summary>
/// What the player has spent, kept for the achievements and the VIP level.
/// </summary>
public class AchievementRealtimeData
{
    public int spend_gem;
    public int spend_gold;
}

/// <summary>
/// 成就读取类
/// </summary>
public class AchievementLoader
{
    private static AchievementRealtimeData realtimeData;

    /// <summary>
    /// 读取数据; a new player has spent nothing
    /// </summary>
    public static void LoadData()
    {
        realtimeData = new AchievementRealtimeData();
    }

    /// <summary>
    /// Null until LoadData has run.
    /// </summary>
    public static AchievementRealtimeData GetAchievementRealtimeData()
    {
        return realtimeData;
    }
}
