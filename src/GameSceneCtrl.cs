using UnityEngine;

/// <summary>
/// The game's scenes, named as the levels are.
/// </summary>
public enum GameScenes
{
	Town,
	Mine,
}

public class GameSceneCtrl
{
	public static GameScenes GetCurrentScene()
	{
		return (GameScenes)System.Enum.Parse(typeof(GameScenes), Application.loadedLevelName);
	}
}
