// Shared set-up of the tests: a fresh engine stand-in with the boot scene's main camera, and the frame loop.
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	/// <summary>
	/// Every test starts from a reset EngineHost and GameServer, no tracker, LOCAL_TEST mode and a
	/// tagged main camera with an audio listener.
	/// </summary>
	protected GameTest()
	{
		EngineHost.Reset();
		GameServer.Reset();
		GA.TrackerId = null;
		FilterUrlWrapper.Mode = "LOCAL_TEST";
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioListener>();
	}

	protected static void Run(float seconds, float dt = 1f / 30f)
	{
		// Run(1f) with the default 1/30 s makes about 30 frames; float accumulation can shift the
		// count by one.
		for (float t = 0f; t < seconds; t += dt)
			EngineHost.Step(dt);
	}

	protected static object Get(object target, string name)
	{
		// A Type target reads a static field; the walk up BaseType finds private fields of base
		// classes.
		System.Type type = target as System.Type ?? target.GetType();
		for (; type != null; type = type.BaseType)
		{
			FieldInfo f = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
			if (f != null) return f.GetValue(target is System.Type ? null : target);
		}
		throw new MissingFieldException(name);
	}
}
