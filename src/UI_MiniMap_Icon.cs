using UnityEngine;

/// <summary>
/// The marker types of the maps. Player is the player's arrow; it is pooled with the others but
/// never handed out for another type.
/// </summary>
public enum MiniMapHintsType
{
	Player,
	EnemyPos,
	MissionMainPos,
	MissionBranchPos,
	ArrivePos,
	Dart,
	QuickDraw,
	RideHorse,
	ShootPractice,
	TwentyOne,
}

/// <summary>
/// An icon of the HUD mini-map: it follows a moving target, or stands at a fixed position when it
/// has none.
/// </summary>
public class UI_MiniMap_Icon : MonoBehaviour
{
	public MiniMapHintsType hintsType;
	public Transform followTarget;
	public Vector3 targetPosition;
}
