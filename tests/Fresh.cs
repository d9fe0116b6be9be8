using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts with a fresh data folder, a reset engine and a captured engine log.
public abstract class Fresh : IDisposable
{
	protected readonly StringWriter Log = new StringWriter();

	protected Fresh()
	{
		// Each test gets its own folder, named by a new GUID, so files saved by earlier tests are
		// never seen and a test starts as a first run.
		string data = Path.Combine(Path.GetTempPath(), "mlc-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(data);
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", data);
		Scenes.Register();
		Engine.Reset();
		Engine.Log = Log;
		// The ads manager's static state outlives Engine.Reset: ads received or requested in earlier tests are forgotten here.
		bool on = AdsManager.Enabled;
		AdsManager.Enabled = false;
		AdsManager.Enabled = on;
	}

	protected void Load(string scene, float seconds = 0)
	{
		Engine.LoadScene(scene);
		Engine.Advance(seconds);
	}

	// Leave the scene as the player would (OnDisable unhooks the game's static handlers) and hide what the ad stand-ins show.
	public void Dispose()
	{
		Engine.LoadScene("");
		AdsManager.HideAllBanners();
		// The reset comes after the scene is left so the scene's OnDisable handlers run on the
		// engine of this test.
		Engine.Reset();
		Engine.Log = null;
	}
}
