/*
 * Shows the current mission's description and two special lines on the map panel, or hides itself
 * when no mission is running. Show activates the object first, and UpdateState may then deactivate
 * it again. IsShowing therefore reports whether mission text is actually displayed.
 */
using UnityEngine;

public class UI_Map_MissionDescribe : MonoBehaviour
{
	public UILabel lMissionDescribe;
	public UILabel lMissionSpecial1;
	public UILabel lMissionSpecial2;
	
	public void Show()
	{
		gameObject.SetActiveRecursively(true);
		UpdateState();
	}
	
	public bool IsShowing()
	{
		return gameObject.active;
	}
	
	private void UpdateState()
	{
		if(!MissionCtrl.IsInMission())
		{
            gameObject.SetActiveRecursively(false);
			return;
		}
		
		MissionUnlockType unlockType = MissionUnlockType.Main;
		int missionID = 0;
		
		// The main mission is used once it has been received; otherwise the branch ID is used.
		// Either ID indexes the special description arrays directly, so it must be within their
		// bounds.
		if(GameDataSave.ReceivedCurMissionMain)
		{
			unlockType = MissionUnlockType.Main;
			missionID = GameDataSave.MissionMainID;
		}
		else
		{
			unlockType = MissionUnlockType.Branch;
			missionID = GameDataSave.MissionBranchID;
		}
		
		switch(unlockType)
		{
		case MissionUnlockType.Main:
			lMissionDescribe.text = MissionString.GetLittleMissionMainDescribe(missionID, GameDataSave.MissionTypeCurrentIndex);
		    lMissionSpecial1.text = MissionString.SpecialMissionMainDescibe1[missionID];
		    lMissionSpecial2.text = MissionString.SpecialMissionMainDescibe2[missionID];
		    break;
		case MissionUnlockType.Branch:
			lMissionDescribe.text = MissionString.GetLittleMissionBranchDescribe(missionID, GameDataSave.MissionTypeCurrentIndex);
		    lMissionSpecial1.text = MissionString.SpecialMissionBranchDescibe1[missionID];
		    lMissionSpecial2.text = MissionString.SpecialMissionBranchDescibe2[missionID];
		    break;
		}
	}
	
	public void Hide(bool withAnimation)
	{
        gameObject.SetActiveRecursively(false);
	}
}
