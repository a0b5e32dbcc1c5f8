using UnityEngine;

public enum UICommonType
{
	Coin_Gem,
	Blood,
	Back,
}

/// <summary>
/// The HUD shared by the screens: coins and gems, blood, the back button and the mini-map.
/// </summary>
public class UI_Common : MonoBehaviour
{
	public UI_MiniMapCtrl uiMiniMapCtrl;
	
	public GameObject objectCoinGem;
	public GameObject objectBlood;
	public GameObject objectBack;
	
	public void Hide(UICommonType commonType)
	{
		switch(commonType)
		{
		case UICommonType.Coin_Gem:
			objectCoinGem.SetActiveRecursively(false);
			break;
		case UICommonType.Blood:
			objectBlood.SetActiveRecursively(false);
			break;
		case UICommonType.Back:
			objectBack.SetActiveRecursively(false);
			break;
		}
	}
}
