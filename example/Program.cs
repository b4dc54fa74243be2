// The start: does the engine's part for the boot scene (a main camera and the AppInit object),
// then runs the frame loop for 200 s of game time at 30 frames a second; the game's log is printed.
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioListener>();
		new GameObject("AppInit").AddComponent<AppInit>();

		const int fps = 30;
		for (int frame = 0; frame < 200 * fps; frame++)
			EngineHost.Step(1f / fps);
		Console.WriteLine("Game time: " + Time.time + " s, frames: " + Time.frameCount);
		SystemWindow window = UnityEngine.Object.FindObjectOfType<SystemWindow>();
		if (window != null)
			Console.WriteLine("SystemWindow under " + window.transform.parent.name + ": " + window._message.text.Replace("\n", " / "));
	}
}
