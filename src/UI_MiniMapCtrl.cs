using UnityEngine;

/// <summary>
/// The HUD mini-map: the player it is centred on and the icons it shows.
/// </summary>
public class UI_MiniMapCtrl : MonoBehaviour
{
	public UI_MiniMap_MapCtrl uiMapCtrl;
	public UI_MiniMap_IconCtrl uiIconCtrl;
}
