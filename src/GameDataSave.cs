/// <summary>
/// The saved progress of the missions.
/// </summary>
public class GameDataSave
{
	// Whether the current main mission has been received; otherwise the branch mission counts.
	public static bool ReceivedCurMissionMain;
	public static int MissionMainID;
	public static int MissionBranchID;
	// The step of the current mission.
	public static int MissionTypeCurrentIndex;
}
