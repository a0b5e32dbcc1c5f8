/*
 * Checks the mission text that the map's description panel shows for a main or branch mission at a
 * given step, and the MissionString lookups and tables behind that text.
 */
using Xunit;

public class MissionTests
{
	/// <summary>
	/// inMission goes to the scene, main says whether the main mission is received, and step is the
	/// current step's index; the branch is mission 0 and the main mission is 2.
	/// </summary>
	private static UI_Map_MissionDescribe ShowMission(bool inMission, bool main, int step)
	{
		GameScene scene = new GameScene("Town", inMission, true);
		GameDataSave.ReceivedCurMissionMain = main;
		GameDataSave.MissionMainID = 2;
		GameDataSave.MissionBranchID = 0;
		GameDataSave.MissionTypeCurrentIndex = step;
		scene.mapCtrl.Show();
		return scene.mapCtrl.uiMapMissionDescribe;
	}

	[Fact]
	public void MapShowsTheReceivedMainMissionsStepAndBonusLines()
	{
		UI_Map_MissionDescribe describe = ShowMission(true, true, 1);
		Assert.Equal("杀死所有 [E71E1D]敌人[-]", describe.lMissionDescribe.text);
		Assert.Equal("超过 50%的命中率", describe.lMissionSpecial1.text);
		Assert.Equal("只使用手枪", describe.lMissionSpecial2.text);
	}

	[Fact]
	public void BranchMissionWithoutMainHiddenOutsideAndEmptyPastTheLastStep()
	{
		UI_Map_MissionDescribe describe = ShowMission(true, false, 1);
		Assert.Equal("玩 [36D80F]21点[-]游戏并赢 [E71E1D]2回合[-]", describe.lMissionDescribe.text);
		Assert.Equal("5回合内完成", describe.lMissionSpecial1.text);
		Assert.Equal("赢得1000黄金", describe.lMissionSpecial2.text);

		// Outside a mission the panel stays hidden, even with a received main mission.
		Assert.False(ShowMission(false, true, 1).IsShowing());

		describe = ShowMission(true, true, 4);
		Assert.True(describe.IsShowing());
		// Step 4 is past the last step, so the panel shows with empty text rather than failing.
		Assert.Equal(string.Empty, describe.lMissionDescribe.text);
	}

	[Fact]
	public void LookupsGiveTheStepOrEmptyAndTheTablesHoldSeventeenMissions()
	{
		Assert.Equal("去 [36D80F]赶尽杀绝游戏", MissionString.GetLittleMissionMainDescribe(1, 0));
		Assert.Equal("在 [E71E1D]4回合[-]内完成飞镖游戏", MissionString.GetLittleMissionBranchDescribe(1, 1));
		Assert.Equal(string.Empty, MissionString.GetLittleMissionMainDescribe(1, 2));
		// Each table has 17 entries, indexes 0 to 16, so mission 17 is one past the end and gives
		// an empty string.
		Assert.Equal(string.Empty, MissionString.GetLittleMissionBranchDescribe(17, 0));
		Assert.All(new[] { MissionString.MissionMainTitle, MissionString.MissionMainDescribe, MissionString.MissionBranchTitle,
			MissionString.MissionBranchDescribe, MissionString.SpecialMissionMainDescibe1, MissionString.SpecialMissionMainDescibe2,
			MissionString.SpecialMissionBranchDescibe1, MissionString.SpecialMissionBranchDescibe2 }, table => Assert.Equal(17, table.Length));
	}
}
