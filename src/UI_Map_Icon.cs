using UnityEngine;

/// <summary>
/// One marker on the full-screen map. It keeps the world position it was shown for and is placed
/// on the map texture where the full-screen map camera sees that position.
/// </summary>
public class UI_Map_Icon : MonoBehaviour
{
	public MiniMapHintsType hintsType;
	
	private Vector3 worldPosition;
	
	public void Show(UI_Map_IconCtrl iconCtrl, Vector3 _worldPosition)
	{
		worldPosition = _worldPosition;
		gameObject.SetActiveRecursively(true);
		MyUpdate();
	}
	
	/// <summary>
	/// The camera's viewport point, 0..1 across the render texture, becomes a local position
	/// measured in texture pixels from the middle of the map.
	/// </summary>
	public void MyUpdate()
	{
		Vector3 viewPos = MiniMapCtrl.Instance.mapCamera.WorldToViewportPoint(worldPosition);
		RenderTexture texture = MiniMapCtrl.Instance.GetRenderTexture();
		transform.localPosition = new Vector3((viewPos.x - 0.5f) * texture.width, (viewPos.y - 0.5f) * texture.height, 0f);
	}
	
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	public void SetActive(bool active)
	{
		gameObject.SetActive(active);
	}
	
	public void CorrectRotation(Quaternion rotation)
	{
		transform.localRotation = rotation;
	}
}
