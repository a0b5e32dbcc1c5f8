/*
 * Forwards NGUI press and drag events on this object unchanged to the shared MiniMapCtrl.
 */
using UnityEngine;

public class UI_Map_MapMove : MonoBehaviour
{
	public UI_Map_MapCtrl uiMapCtrl;
	public UITexture uiTexture;
	
	private void OnPress(bool isDown)
	{
	   MiniMapCtrl.Instance.OnPress(isDown);
	}
	
	private void OnDrag(Vector2 delta)
	{
	    MiniMapCtrl.Instance.OnDrag(delta);
	}
}
