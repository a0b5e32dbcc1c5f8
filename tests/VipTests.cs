/*
 * Checks VIP levels from spent gems and gold, the daily bonus rows each level draws from, the
 * level descriptions and the property bonus each level adds. Spend builds a scene first and then
 * writes the spending figures that the loader reads.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class VipTests
{
    private static void Spend(int gems, int gold)
    {
        new GameScene("Town", false, true);
        AchievementLoader.GetAchievementRealtimeData().spend_gem = gems;
        AchievementLoader.GetAchievementRealtimeData().spend_gold = gold;
    }

    [Fact]
    public void SpendingGivesTheLevelWithItsRewardTextAndBonus()
    {
        Spend(1000, 0);
        // The bonus table has 27 rows, three bands of nine.
        Assert.Equal(27, VipDailyBonusLoader.GetVipDailyBonusKindIDs().Count);
        int level = VipDailyBonusLoader.GetVipLevel();
        Assert.Equal(3, level);
        // Level 4 starts at 1600 points, 600 above the 1000 spent.
        Assert.Equal(1600, VipDailyBonusLoader.GetCurLevelNeedPoints(level + 1));
        List<int> ids = new List<int>();
        List<int> nums = new List<int>();
        VipDailyBonusLoader.GetLevelReward(level, ref ids, ref nums);
        Assert.Equal(2, ids.Count);
        Assert.Equal("1.免费持续一天4次\n2.每天免费供应\n3.HP 提高 +30\n\n", VipDailyBonusLoader.GetCurLevelDescribe(level));
        // Updating twice must not add the bonus twice: the player keeps 4 free continues and 30
        // HP.
        GameCtrl.GetInstance().UpdatePlayerProperty();
        GameCtrl.GetInstance().UpdatePlayerProperty();
        Assert.Equal(4, GameCtrl.GetInstance().playerPropertyAdd.FreeContinueTimes);
        Assert.Equal(30, GameCtrl.GetInstance().playerPropertyAdd.HpIncrease);
    }

    [Theory]
    [InlineData(249, 0, 0)]
    [InlineData(250, 0, 1)]
    [InlineData(30, 94000, 2)]
    [InlineData(999, 199, 2)]
    [InlineData(1000, 0, 3)]
    [InlineData(1599, 0, 3)]
    [InlineData(1600, 0, 4)]
    [InlineData(2400, 0, 5)]
    [InlineData(3600, 0, 6)]
    [InlineData(4999, 0, 6)]
    [InlineData(5000, 0, 7)]
    public void PointsFromGemsAndGoldReachTheLevelAtItsThreshold(int gems, int gold, int level)
    {
        Spend(gems, gold);
        // Points are gems plus gold divided by 200 in whole numbers: 30 + 94000 / 200 = 500 makes
        // level 2, while 999 + 199 / 200 = 999 + 0 stays at level 2, one point short of 1000.
        Assert.Equal(gems + gold / 200, VipDailyBonusLoader.GetVipPoints());
        Assert.Equal(level, VipDailyBonusLoader.GetVipLevel());
        // Points lie between the level's threshold and one below the next level's.
        Assert.InRange(VipDailyBonusLoader.GetVipPoints(), VipDailyBonusLoader.GetCurLevelNeedPoints(level), VipDailyBonusLoader.GetCurLevelNeedPoints(level + 1) - 1);
        // Level 7 is the highest.
        Assert.Equal(level == 7, VipDailyBonusLoader.IsCurLevelIsMaxLevel(level));
    }

    [Theory]
    [InlineData(1, 0)]
    [InlineData(2, 0)]
    [InlineData(3, 0)]
    [InlineData(4, 9)]
    [InlineData(5, 9)]
    [InlineData(6, 18)]
    [InlineData(7, 18)]
    [InlineData(8, 0)]
    public void RewardsAreTwoDifferentRowsOfTheLevelsBand(int level, int first)
    {
        // Levels 1 to 3 draw from rows 0 to 8, levels 4 and 5 from rows 9 to 17, and levels 6 and
        // 7 from rows 18 to 26; level 8, above the top, draws nothing.
        Spend(0, 0);
        List<int> rows = VipDailyBonusLoader.GetVipDailyBonusKindIDs();
        List<(int, int)> band = rows.Skip(first).Take(9).Select(id => VipDailyBonusLoader.GetVipDailyBonusOriData(id))
            .Select(row => (row.item1_id, row.item1_num)).ToList();
        // Forty seeds give the draw many chances to repeat a row or to leave the band.
        for (int seed = 0; seed < 40; seed++)
        {
            Random.InitState(seed);
            List<int> ids = new List<int>();
            List<int> nums = new List<int>();
            VipDailyBonusLoader.GetLevelReward(level, ref ids, ref nums);
            // Two rewards come only for a level that has them and is at most 7.
            Assert.Equal(VipDailyBonusLoader.HaveReward(level) && level <= 7 ? 2 : 0, ids.Count);
            if (ids.Count == 2)
            {
                Assert.NotEqual((ids[0], nums[0]), (ids[1], nums[1]));
                Assert.Contains((ids[0], nums[0]), band);
                Assert.Contains((ids[1], nums[1]), band);
            }
        }
    }

    [Fact]
    public void LevelBonusIsAddedOntoThePropertiesAndDefenceMatchesTheText()
    {
        PropertyAdd add = new PropertyAdd { HpIncrease = 5 };
        // Level 6's bonus is added onto what the object already holds, so HpIncrease 5 becomes 45.
        VipDailyBonusLoader.SetVipPropertyAdd(6, add);
        Assert.Equal(7, add.FreeContinueTimes);
        Assert.Equal(45, add.HpIncrease);
        Assert.Equal(0.2f, add.AllDamageUp);
        Assert.Equal(0.12f, add.defence);
        // Defence by level is 0 up to level 4, 8 at level 5, 12 at levels 6 and 7, and 0 at level
        // 8, past the top; level 6's 12 matches the 0.12 above.
        Assert.Equal(new[] { 0, 0, 8, 12, 12 }, new[] { 4, 8, 5, 6, 7 }.Select(VipDailyBonusLoader.GetVipDefence));
        Assert.Equal("5.防御 +8", VipDailyBonusLoader.GetCurLevelDescribe(5).Split('\n')[4]);
        // Level 0 gives four empty lines.
        Assert.Equal("\n\n\n\n", VipDailyBonusLoader.GetCurLevelDescribe(0));
    }
}
