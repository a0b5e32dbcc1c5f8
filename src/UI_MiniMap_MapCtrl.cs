using UnityEngine;

public class UI_MiniMap_MapCtrl : MonoBehaviour
{
	public Transform playerTrans;
	
	/// <summary>
	/// The turn between the player model's axes and the map's.
	/// </summary>
	public Vector3 playerCorrectEuler;
	
	/// <summary>
	/// Null when no player is in the scene.
	/// </summary>
	public Transform GetPlayerTrans()
	{
		return playerTrans;
	}
	
	public Quaternion GetPlayerCorrectQuaternion()
	{
		return Quaternion.Euler(playerCorrectEuler);
	}
}
