using UnityEngine;

public enum MiniMapState
{
	MiniMap,
	FullScreenMap,
}

/// <summary>
/// The map camera that renders into the maps' texture. Each MiniMapState has its own camera
/// position and field of view; in the full-screen state the player drags the camera.
/// </summary>
public class MiniMapCtrl : MonoBehaviour
{
	public static MiniMapCtrl Instance;
	
	public Camera mapCamera;
	
	// Indexed by MiniMapState.
	public Vector3[] camLocalPos = new Vector3[2];
	public float[] camFieldView = new float[2];
	
	// World units the camera moves for one pixel of drag.
	public float dragSpeed = 1f;
	
	private MiniMapState state = MiniMapState.MiniMap;
	private bool isPressed = false;
	
	void Awake()
	{
		Instance = this;
	}
	
	public void Show(MiniMapState _state)
	{
		state = _state;
		mapCamera.transform.localPosition = camLocalPos[(int)state];
		mapCamera.fieldOfView = camFieldView[(int)state];
	}
	
	public RenderTexture GetRenderTexture()
	{
		return mapCamera.targetTexture;
	}
	
	/// <summary>
	/// Stores the camera place of that state, and moves the camera there when the map is in it.
	/// </summary>
	public void SetCameraPosAndField(MiniMapState _state, Vector3 localPos, float field)
	{
		camLocalPos[(int)_state] = localPos;
		camFieldView[(int)_state] = field;
		if(_state == state)
		{
			Show(state);
		}
	}
	
	public void OnPress(bool isDown)
	{
		isPressed = isDown && state == MiniMapState.FullScreenMap;
	}
	
	/// <summary>
	/// The map follows the finger, so the camera moves against the drag over the ground plane.
	/// </summary>
	public void OnDrag(Vector2 delta)
	{
		if(!isPressed)
		{
			return;
		}
		Vector3 pos = mapCamera.transform.localPosition;
		pos.x -= delta.x * dragSpeed;
		pos.z -= delta.y * dragSpeed;
		mapCamera.transform.localPosition = pos;
	}
}
