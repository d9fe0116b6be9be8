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
		string data = Path.Combine(Path.GetTempPath(), "mlc-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(data);
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", data);
		Scenes.Register();
		Engine.Reset();
		Engine.Log = Log;
	}

	protected void Load(string scene, float seconds = 0)
	{
		Engine.LoadScene(scene);
		Engine.Advance(seconds);
	}

	public void Dispose()
	{
		Engine.Reset();
		Engine.Log = null;
	}
}
