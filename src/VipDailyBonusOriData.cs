/// <summary>
/// VIP每日奖励原始数据: the goods and count of one reward row
/// </summary>
public class VipDailyBonusOriData
{
    public int ID;
    public int item1_id;
    public int item1_num;
}
