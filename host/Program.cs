using UnityEngine;

/// <summary>
/// Does the Unity player's part and no more: creates the first scene's object, a GameObject with
/// the bootstrap behaviour, and runs frames (30 a second) until Application.Quit.
/// </summary>
public static class Program
{
	public const float FrameSeconds = 1.0f / 30.0f;

	public static void Main(string[] args)
	{
		new GameObject("Game").AddComponent<Game.Game>();
		int frames = PlayerLoop.Run(FrameSeconds, -1, true);
		Debug.Log("Quit after " + frames + " frames");
	}
}
