/*
 * Places the full-screen map's markers: the player arrow, plus one hint for each entry in the
 * minimap's icon list, shown at that entry's world position. Hint objects are pooled by type. Show
 * returns every placed hint to the pool, hides it, and rebuilds, and GenerateMiniMapHints reuses
 * pooled hints before it instantiates prefabs. Update ticks the placed hints each frame. Nothing
 * is placed in the Mine scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Map_IconCtrl : MonoBehaviour
{
	public GameObject PrefabParents;
	
	//Mission------
	public GameObject MissionMainPosHintsPrefab;
	public GameObject MissionBranchPosHintsPrefab;
	
	//EnemyBoss------
	public GameObject EnemyPosHintsPrefab;
	
	//Arrive----
	public GameObject ArrivePosHintsPrefab;
	
	//Funny---
	public GameObject ShootPracticeHintsPrefab;
	public GameObject DartHintsPrefab;
	public GameObject QuickDrawHintsPrefab;
	public GameObject TwentyOneHintsPrefab;
	public GameObject RideHorseHintsPrefab;
	
	/// <summary>
	/// The hints placed for the current showing, which Update ticks; unusedHints is the pool,
	/// searched by hintsType before a new instance is made.
	/// </summary>
	private List<UI_Map_Icon> usedHints = new List<UI_Map_Icon>();
	private List<UI_Map_Icon> unusedHints = new List<UI_Map_Icon>();
	public UI_Map_Icon PlayerIcon;
	
	public void Show()
	{
		PrefabParents.SetActiveRecursively(false);
		
		// Every placed hint goes back to the pool and the whole pool is deactivated, so any hint
		// not claimed again below stays hidden.
		unusedHints.AddRange(usedHints);
		for(int i = 0; i < unusedHints.Count; i ++)
		{
			unusedHints[i].SetActive(false);
		}
		// In the Mine scene the player branch below shows nothing, so this Hide is what keeps the
		// arrow off the map there.
		PlayerIcon.Hide();
		
		usedHints.Clear();
		GenerateMiniMapHints();
	}
	
	void Update()
	{
		for(int i = 0; i < usedHints.Count; i ++)
		{
			if(usedHints[i] != null)
			{
				usedHints[i].MyUpdate();
			}
		}
	}
	
	public void Hide()
	{
		// Only hides: the hints stay in usedHints, so Update keeps calling MyUpdate on them until
		// Show or DestroyAllHints clears the list.
		for(int i = 0; i < usedHints.Count; i ++)
		{
			usedHints[i].Hide();
		}
	}
	
	public void GenerateMiniMapHints()
	{
		//-Player--
		if(UI_Manage.GetInstance().uiCommon.uiMiniMapCtrl.uiMapCtrl.GetPlayerTrans() != null)
		{
			if(GameSceneCtrl.GetCurrentScene() != GameScenes.Mine)
			{
				PlayerIcon.Show(this, UI_Manage.GetInstance().uiCommon.uiMiniMapCtrl.uiMapCtrl.GetPlayerTrans().position);
				// Only the yaw of the corrected rotation is kept, negated onto z; for example, a
				// yaw of 90 gives Euler(0, 0, -90), because a positive Unity yaw turns clockwise
				// seen from above while a positive z turns flat UI counterclockwise.
				Quaternion rota = UI_Manage.GetInstance().uiCommon.uiMiniMapCtrl.uiMapCtrl.GetPlayerTrans().rotation * UI_Manage.GetInstance().uiCommon.uiMiniMapCtrl.uiMapCtrl.GetPlayerCorrectQuaternion();
				Quaternion newRota = Quaternion.Euler(0, 0, -rota.eulerAngles.y);
				PlayerIcon.CorrectRotation(newRota);
                // The Contains check keeps the arrow from being listed twice across regenerations.
                if (!usedHints.Contains(PlayerIcon))
                {
                    usedHints.Add(PlayerIcon);
                }
            }
		}
		else
		{
			PlayerIcon.Hide();
			if(usedHints.Contains(PlayerIcon))
			{
				usedHints.Remove(PlayerIcon);
			}
		}
		//-Icons---
		if(GameSceneCtrl.GetCurrentScene() != GameScenes.Mine)
		{
			List<UI_MiniMap_Icon> iconList = UI_Manage.GetInstance().uiCommon.uiMiniMapCtrl.uiIconCtrl.GetIconList();
			for(int i = 0; i < iconList.Count; i ++)
			{
				UI_Map_Icon hint = GetHintsObject(iconList[i].hintsType);
				usedHints.Add(hint);
				
				// Reparented and reset to the origin at unit scale before Show places it from
				// world coordinates; a followTarget wins over the stored targetPosition.
				hint.transform.parent = this.transform;
				hint.transform.localPosition = Vector3.zero;
				hint.transform.localScale = Vector3.one;
				if(iconList[i].followTarget != null)
				{
					hint.Show(this, iconList[i].followTarget.position);
				}
				else
				{
					hint.Show(this, iconList[i].targetPosition);
				}
			}
		}
	}
	
	/// <summary>
	/// Takes the first pooled hint of this type and removes it from the pool; only if none matches
	/// is that type's prefab instantiated at the prefab's own position and rotation. Types without
	/// a case return null.
	/// </summary>
	private UI_Map_Icon GetHintsObject(MiniMapHintsType hintType)
	{
		for(int i = 0; i < unusedHints.Count; i ++)
		{
			if(unusedHints[i].hintsType == hintType)
			{
				UI_Map_Icon hint = unusedHints[i];
				unusedHints.RemoveAt(i);
				return hint;
			}
		}
		switch(hintType)
		{
		case MiniMapHintsType.EnemyPos:
			GameObject hintObj = Object.Instantiate(EnemyPosHintsPrefab, EnemyPosHintsPrefab.transform.position, EnemyPosHintsPrefab.transform.rotation) as GameObject;
			return hintObj.GetComponent<UI_Map_Icon>();
		case MiniMapHintsType.MissionMainPos:
			hintObj = Object.Instantiate(MissionMainPosHintsPrefab, MissionMainPosHintsPrefab.transform.position, MissionMainPosHintsPrefab.transform.rotation) as GameObject;
			return hintObj.GetComponent<UI_Map_Icon>();
		case MiniMapHintsType.MissionBranchPos:
			hintObj = Object.Instantiate(MissionBranchPosHintsPrefab, MissionBranchPosHintsPrefab.transform.position, MissionBranchPosHintsPrefab.transform.rotation) as GameObject;
			return hintObj.GetComponent<UI_Map_Icon>();
		case MiniMapHintsType.ArrivePos:
			hintObj = Object.Instantiate(ArrivePosHintsPrefab, ArrivePosHintsPrefab.transform.position, ArrivePosHintsPrefab.transform.rotation) as GameObject;
			return hintObj.GetComponent<UI_Map_Icon>();
		case MiniMapHintsType.Dart:
			hintObj = Object.Instantiate(DartHintsPrefab, DartHintsPrefab.transform.position, DartHintsPrefab.transform.rotation) as GameObject;
			return hintObj.GetComponent<UI_Map_Icon>();
		case MiniMapHintsType.QuickDraw:
			hintObj = Object.Instantiate(QuickDrawHintsPrefab, QuickDrawHintsPrefab.transform.position, QuickDrawHintsPrefab.transform.rotation) as GameObject;
			return hintObj.GetComponent<UI_Map_Icon>();
		case MiniMapHintsType.RideHorse:
			hintObj = Object.Instantiate(RideHorseHintsPrefab, RideHorseHintsPrefab.transform.position, RideHorseHintsPrefab.transform.rotation) as GameObject;
			return hintObj.GetComponent<UI_Map_Icon>();
		case MiniMapHintsType.ShootPractice:
			hintObj = Object.Instantiate(ShootPracticeHintsPrefab, ShootPracticeHintsPrefab.transform.position, ShootPracticeHintsPrefab.transform.rotation) as GameObject;
			return hintObj.GetComponent<UI_Map_Icon>();
		case MiniMapHintsType.TwentyOne:
			hintObj = Object.Instantiate(TwentyOneHintsPrefab, TwentyOneHintsPrefab.transform.position, TwentyOneHintsPrefab.transform.rotation) as GameObject;
			return hintObj.GetComponent<UI_Map_Icon>();
		default:
			return null;
		}
	}
	
	/// <summary>
	/// Nothing is destroyed: each placed hint is hidden and pooled, with a Contains check so it is
	/// pooled once, then the in-use list is emptied.
	/// </summary>
	public void DestroyAllHints()
	{
		for(int i = 0; i < usedHints.Count; i ++)
		{
			usedHints[i].Hide();
			if(!unusedHints.Contains(usedHints[i]))
			{
				unusedHints.Add(usedHints[i]);
			}
		}
		usedHints.Clear();
	}
}
