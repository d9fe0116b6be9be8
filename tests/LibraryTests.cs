/*
 * Checks the saved-state helpers, logging, display metrics and the empty ad network. Scores,
 * counters, settings and the play-mode file are written, the engine is reset, and each value is
 * read back through the same static helpers. The other tests check what reaches the engine's Log
 * or a file under persistentDataPath. The tests that change the screen put it back afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using AlveTo.Game;
using AlveTo.Game.MyLovelyCheese;
using AlveTo.Game.MyLovelyCheese.Pattern;
using UnityEngine;
using Xunit;

public class LibraryTests : Fresh
{
	[Fact]
	public void SavedStateHelpersSurviveARestart()
	{
		// All of these are read back after Engine.Reset. A single increment makes IsFirstVisit
		// true, because the first-visit check holds only while the counter is exactly one.
		Score.SetScore("ClassicCat", 1200);
		Score.HighScore = 3400;
		Stats.IncrementItemCounter("Level");
		Settings.IsResumeFromPrematureExit = true;
		Settings.WaveNumber = 7;
		PlayModeSettings mode = new PlayModeSettings { Name = "DeathCat", MaxLives = 2, MinimumDifficulty = AttackWaveDifficaly.Normal,
			TintColor = new SerializableColor(new Color(0.8f, 0.3f, 0.3f)) };
		ObjectSerializer<PlayModeSettings>.Serialize(mode, FilePath.CurrentPlayMode);

		// From here on, each assert can pass only if the value was stored somewhere that outlasts
		// the reset.
		Engine.Reset();

		Assert.Equal(1200, Score.GetScore("ClassicCat"));
		Assert.Equal(3400, Score.HighScore);
		Assert.True(Stats.IsFirstVisit("Level"));
		Assert.Equal(7, Settings.WaveNumber);
		// GetFullPath turns the stored path into an absolute one, so the comparison holds even if
		// FilePath keeps it relative.
		Assert.Equal(Path.Combine(Application.persistentDataPath, "current.pms"), Path.GetFullPath(FilePath.CurrentPlayMode));
		PlayModeSettings back = ObjectSerializer<PlayModeSettings>.Deserialize(FilePath.CurrentPlayMode);
		Assert.Equal(("DeathCat", 2, AttackWaveDifficaly.Normal, 0.3f), (back.Name, back.MaxLives, back.MinimumDifficulty, back.TintColor.Green));
		// A play-mode file that holds another type is refused before any object of that type is made.
		ObjectSerializer<List<string>>.Serialize(new List<string> { "DeathCat" }, FilePath.CurrentPlayMode);
		Assert.Throws<SerializationException>(() => ObjectSerializer<PlayModeSettings>.Deserialize(FilePath.CurrentPlayMode));
		// A file that could not be read or written is let go: the play mode is saved over it at once.
		Assert.Throws<SerializationException>(() => ObjectSerializer<object>.Serialize(new MemoryStream(), FilePath.CurrentPlayMode));
		ObjectSerializer<PlayModeSettings>.Serialize(mode, FilePath.CurrentPlayMode);
		Assert.Equal("DeathCat", ObjectSerializer<PlayModeSettings>.Deserialize(FilePath.CurrentPlayMode).Name);
	}

	[Fact]
	public void DebugAndLogReachTheEngineLogAndTheLogFile()
	{
		GameObject go = new GameObject("Debug");
		// The components are added while the object is inactive so that FileName is already set
		// when Unity wakes them on SetActive(true).
		go.SetActive(false);
		go.AddComponent<DebugManager>();
		go.AddComponent<LogManager>().FileName = "game.log";
		go.SetActive(true);

		OMDebug.Message("wave 3 sent");
		OMLog.Message("lives 2");
		new AlveTo.Game.Debug(new OTDebugImpl()).Message("paused");

		// Only the two debug messages reach Log. The OMLog line goes to the file alone, behind a
		// prefix ending in " : " that the test does not pin.
		Assert.Equal(new[] { "wave 3 sent", "paused" }, Log.ToString().Trim().Split(System.Environment.NewLine));
		Assert.EndsWith(" : lives 2", File.ReadAllText(Path.Combine(Application.persistentDataPath, "game.log")).Trim());
	}

	[Fact]
	public void DisplayMetricsOfAPhoneAndATablet()
	{
		try
		{
			Engine.SetScreen(800, 480, 240);
			// The size is the diagonal in inches: sqrt(800² + 480²) ≈ 932.95 pixels, divided by
			// 240 dpi, gives 3.887. At hdpi, 10 dips become 15 pixels.
			Assert.Equal(3.887f, DisplayMetrics.PhysicalDisplaySize, 3);
			Assert.Equal((DisplayType.Mobile, DensityQualifier.hdpi, 15f), (DisplayMetrics.DisplayType, DisplayMetrics.Qulifier, DisplayMetrics.DipsToPixel(10)));
			Engine.SetScreen(1280, 800, 160);
			// sqrt(1280² + 800²) ≈ 1509.44 pixels at 160 dpi gives 9.434 inches, which is a
			// tablet, and mdpi maps 10 dips to 10 pixels.
			Assert.Equal(9.434f, DisplayMetrics.PhysicalDisplaySize, 3);
			Assert.Equal((DisplayType.Tablet, DensityQualifier.mdpi, 10f), (DisplayMetrics.DisplayType, DisplayMetrics.Qulifier, DisplayMetrics.DipsToPixel(10)));
		}
		finally
		{
			// Restores the 1280x960 screen at 160 dpi, so later tests see the default metrics even
			// if an assert failed.
			Engine.SetScreen(1280, 960, 160);
		}
	}

	[Fact]
	public void EmptyAdvertismentDoesNothing()
	{
		AdNetwork network = new AdNetwork();
		EmptyAdvertisment admob = (EmptyAdvertisment)network.Admob;
		bool raised = false;
		admob.ReceivedAd += (s, e) => raised = true;
		admob.FailedToReceivedAd += (s, e) => raised = true;

		// All three networks default to the empty implementation, and each call on them must leave
		// the ad hidden.
		foreach (IAd ad in new[] { network.Admob, network.Tapjoy, network.Mobclix })
		{
			ad.Load();
			ad.Show();
			Assert.False(ad.IsVisible);
			ad.Hide();
		}
		admob.Reconfigure();

		Assert.False(raised);
		Assert.Equal(0f, admob.SizeInPixel.x + admob.SizeInPixel.y);
		Assert.Equal("", Log.ToString());
	}
}
