using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The UI root. Panels that take the escape key push their listener when they open and pop it when
/// they close, so the listeners stay in the order the panels opened.
/// </summary>
public class UI_Manage : MonoBehaviour
{
	private static UI_Manage instance;
	
	public UI_Common uiCommon;
	
	private List<System.Action> inputEscapeListeners = new List<System.Action>();
	
	void Awake()
	{
		instance = this;
	}
	
	public static UI_Manage GetInstance()
	{
		return instance;
	}
	
	public void PushInputEscapeLisener(System.Action listener)
	{
		inputEscapeListeners.Add(listener);
	}
	
	public void PopInputEscapeLisener(System.Action listener)
	{
		inputEscapeListeners.Remove(listener);
	}
}
