using UnityEngine;

public enum MissionUnlockType
{
	Main,
	Branch,
}

/// <summary>
/// Present in the scene while a mission runs.
/// </summary>
public class MissionCtrl : MonoBehaviour
{
	private static MissionCtrl instance;
	
	void Awake()
	{
		instance = this;
	}
	
	void OnDestroy()
	{
		if(instance == this)
		{
			instance = null;
		}
	}
	
	public static bool IsInMission()
	{
		return instance != null;
	}
	
	public static void AddPlayerGoods(DropGoodsType goodsType, int num)
	{
		GoodsLoader.GetGoodsRealtimeData(goodsType).num += num;
	}
}
