// The start: does the engine's part for the boot scene (a main camera and the AppInit object),
// then runs the frame loop for 200 s of game time at 30 frames a second, telling AppInit after 2 s
// that the logo's fade has ended, as the scene's logo does; the game's log is printed.
// With the argument "option" it loads the option scene instead, runs it for 3 s and prints the menus shown.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	// The frame loop at 30 frames a second for the given seconds of game time.
	static void Run(int seconds)
	{
		const int fps = 30;
		for (int frame = 0; frame < seconds * fps; frame++)
			EngineHost.Step(1f / fps);
	}

	static void Main(string[] args)
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioListener>();
		if (args.Length > 0 && args[0] == "option")
		{
			OptionScene.Load();
			Run(3);
			PanelOption option = UnityEngine.Object.FindObjectOfType<PanelOption>();
			Console.WriteLine("Option menus shown: " + string.Join(", ", option._objMenus.Where(menu => menu.activeInHierarchy).Select(menu => menu.name)));
			return;
		}
		AppInit app = new GameObject("AppInit").AddComponent<AppInit>();

		Run(2);
		app.DoneFadeLogo();
		Run(198);
		Console.WriteLine("Game time: " + Time.time + " s, frames: " + Time.frameCount);
		SystemWindow window = UnityEngine.Object.FindObjectOfType<SystemWindow>();
		if (window != null)
			Console.WriteLine("SystemWindow under " + window.transform.parent.name + ": " + window._message.text.Replace("\n", " / "));
	}
}
