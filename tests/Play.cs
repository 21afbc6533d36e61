using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new run of the game on the example's scenes, drives it through the host's
/// part and reads what it printed.
/// </summary>
public abstract class Play
{
	readonly StringWriter log = new StringWriter();

	protected Play()
	{
		Host.Reset();
		PlayerPrefs.DeleteAll();
		reward.DollarsCount = 0;
		reward.Moneyincrement = false;
		Scenes.Register();
		Console.SetOut(log);
	}

	/// <summary>Loads the scene and runs its first frame, which wakes and starts its scripts.</summary>
	protected static void Start(int scene)
	{
		Host.Load(scene);
		Host.Frame(0);
	}

	protected static T Find<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	/// <summary>The scene loaded after the click and the frame it happens in.</summary>
	protected static int SceneAfter(Action click)
	{
		click();
		Host.Frame(0);
		return Application.loadedLevel;
	}

	protected int Count(string text)
	{
		return log.ToString().Split(text).Length - 1;
	}
}
