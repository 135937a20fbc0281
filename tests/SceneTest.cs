using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene with Game's prefabs, as the start sets them, and reads
// what the scripts print and log.
public abstract class SceneTest {
	protected StringWriter log = new StringWriter();

	protected SceneTest() {
		Host.Clear();
		PlayerPrefs.DeleteAll();
		Application.platform = RuntimePlatform.Android;
		Game.IsPause = false;
		Game.sizeLimit = false;
		Game.bonus = 0;
		Scene.SetGamePrefabs();
		Console.SetOut(log);
		Console.SetError(log);
	}

	protected static void Frames(int count, float deltaTime = 1f / 30f) {
		for(int i = 0; i < count; i++) { Host.Frame(deltaTime); }
	}
}
