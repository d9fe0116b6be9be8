/*
 * Checks the gameplay rules through the real level scene and private methods. Covered are score
 * keeping, saved settings, wave difficulty, platoon and speed thresholds, attacker shares, path
 * timing, scoreboard bonuses, resumed lives, the ad manager, display thresholds and the purchase
 * flow. Level<T> writes a play mode and loads "Level", and Call reaches private methods by
 * reflection, so renaming one of those methods breaks these tests at run time. Tests that change
 * static state (screen, ads, billing) undo it in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AlveTo.Game;
using AlveTo.Game.MyLovelyCheese;
using AlveTo.Game.MyLovelyCheese.Pattern;
using UnityEngine;
using Xunit;
using static AlveTo.Game.MyLovelyCheese.Pattern.AttackWaveDifficaly;

public class RulesTests : Fresh
{
	/// <summary>
	/// Looks up a non-public instance method by name and invokes it. If no such method exists,
	/// GetMethod returns null and the Invoke throws NullReferenceException. If the method is
	/// overloaded, the lookup throws AmbiguousMatchException.
	/// </summary>
	static object Call(object target, string method, params object[] args)
	{
		return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
	}

	T Level<T>(int mode = 0) where T : Component
	{
		// The mode must be on disk before the scene loads, because the level reads it from
		// FilePath.CurrentPlayMode.
		ObjectSerializer<PlayModeSettings>.Serialize(Scenes.Modes[mode], FilePath.CurrentPlayMode);
		// Two frame times let the scene's components start before the component of type T is
		// looked up.
		Load("Level", 2 * Engine.FrameTime);
		return UnityEngine.Object.FindObjectOfType(typeof(T)) as T;
	}

	static string[] Texts(string name)
	{
		// Collects the text of every engine object with that name, in the order Engine.Objects
		// holds them.
		return Engine.Objects.Where(g => g.name == name).Select(g => g.GetComponent<OTTextSprite>().text).ToArray();
	}

	[Fact]
	public void ScoreKeepsTheBestByItsTypeAddsCumulativeAndIgnoresNegative()
	{
		// Default arguments behave as ascending here: 300 does not replace 500.
		Score.SetScore("Asc", 500);
		Score.SetScore("Asc", 300);
		Score.SetScore("Desc", 500, false, ScoreType.Descending);
		Score.SetScore("Desc", 700, false, ScoreType.Descending);
		Score.SetScore("None", 900, false, ScoreType.None);
		Score.SetScore("None", 100, false, ScoreType.None);
		// With cumulative set, the type is ignored and scores add up: 100 + 250 = 350. The −50 is
		// dropped, as is the −5 on "None".
		Score.SetScore("Sum", 100, true, ScoreType.Descending);
		Score.SetScore("Sum", 250, true, ScoreType.Ascending);
		Score.SetScore("Sum", -50, true, ScoreType.None);
		Score.SetScore("None", -5, false, ScoreType.None);
		Assert.Equal(new[] { 500, 500, 100, 350 }, new[] { "Asc", "Desc", "None", "Sum" }.Select(Score.GetScore));

		Score.SetScore("Asc", 800, false, ScoreType.Ascending);
		Score.SetScore("Desc", 200, false, ScoreType.Descending);
		Assert.Equal((800, 200), (Score.GetScore("Asc"), Score.GetScore("Desc")));
	}

	[Fact]
	public void SavedValuesRefuseTamperingCountVisitsAndComeBackOnlyWhenResuming()
	{
		Score.HighScore = 500;
		// Writing the key directly, without the helper, makes HighScore read 0 instead of either
		// stored number.
		PlayerPrefs.SetInt("PlayMode_HighScore", 90000);
		Assert.Equal(0, Score.HighScore);

		List<bool> first = new List<bool> { Stats.IsFirstVisit("Menu") };
		foreach (Action<string> step in new Action<string>[] { Stats.IncrementItemCounter, Stats.IncrementItemCounter, Stats.DecrementItemCounter, Stats.ResetItemCounter })
		{
			step("Menu");
			first.Add(Stats.IsFirstVisit("Menu"));
		}
		// IsFirstVisit is true only while the counter equals 1: 0 → false, 1 → true, 2 → false,
		// back to 1 → true, and reset → false.
		Assert.Equal(new[] { false, true, false, true, false }, first);

		Settings.IsResumeFromPrematureExit = true;
		// The defaults are wave 0, unlimited lives and add-life counter 1. Saved values come back
		// only while the resume flag is on.
		Assert.Equal((0, int.MaxValue, 1), (Settings.WaveNumber, Settings.NumOfLives, Settings.AddLifeCounter));
		Settings.WaveNumber = 12;
		Settings.NumOfLives = 2;
		Settings.AddLifeCounter = 3;
		Assert.Equal((12, 2, 3), (Settings.WaveNumber, Settings.NumOfLives, Settings.AddLifeCounter));
		Settings.IsResumeFromPrematureExit = false;
		Assert.Equal((0, int.MaxValue, 1), (Settings.WaveNumber, Settings.NumOfLives, Settings.AddLifeCounter));
	}

	[Fact]
	public void WaveDifficultyFollowsTheWaveNumberAndTheModesMinimum()
	{
		AttackWaveManager waves = Level<AttackWaveManager>();
		// 400 draws per wave make it very likely that every difficulty the random choice allows
		// appears at least once.
		Func<int, AttackWaveDifficaly[]> drawn = wave => Enumerable.Range(0, 400)
			.Select(i => ((IAttackWavePattern)Call(waves, "ProcessWavePattern", wave)).Difficalty).Distinct().OrderBy(d => d).ToArray();

		Assert.Equal(new[] { VeryEasy }, drawn(5));
		Assert.Equal(new[] { Easy, Normal, Hard }, drawn(18));
		Assert.Equal(new[] { Normal, Hard, VeryHard }, drawn(60));
		// The mode's minimum lifts every drawn difficulty to at least Hard, which removes the
		// easier options entirely.
		waves.PlayModeManager.PlayMode.MinimumDifficulty = Hard;
		Assert.Equal(new[] { Hard }, drawn(5));
		Assert.Equal(new[] { Hard, VeryHard }, drawn(28));
	}

	[Fact]
	public void PlatoonSizesAndSpeedIncreaseThreshold()
	{
		AttackWaveManager waves = Level<AttackWaveManager>();
		// Wave 11 is not a platoon wave. Waves 12 and 14 give Small, 15 gives Medium and 17 gives
		// Large. PlatoonSize is read after each check because IsPlatoonAttackWave sets it.
		Assert.Equal(new[] { (false, PlatoonSize.None), (true, PlatoonSize.Small), (true, PlatoonSize.Small), (true, PlatoonSize.Medium), (true, PlatoonSize.Large) },
			new[] { 11, 12, 14, 15, 17 }.Select(n => ((bool)Call(waves, "IsPlatoonAttackWave", n), waves.PlatoonSize)).ToArray());

		// With the increase starting after wave 10, the multiplier is 0 at wave 5, 5 at waves 10
		// and 12, and 10 at wave 15.
		waves.PlayModeManager.PlayMode.SpeedIncreaseAfterWaveNum = 10;
		Assert.Equal(new[] { 0, 5, 5, 10 }, new[] { 5, 10, 12, 15 }.Select(wave =>
		{
			waves.WaveNum = wave;
			Call(waves, "ProcessSpeedMultiplier");
			return ((IAttackWavePattern)Call(waves, "ProcessWavePattern", wave)).SpeedMultiplier;
		}));
	}

	[Fact]
	public void SharesAndRowsKeepTheirCounts()
	{
		// Ten rows, with 45 pixels between rows and 150 per off-screen column, as the path
		// expectations below bear out.
		PlayGrid grid = new PlayGrid(new AlveTo.Game.Scene(new Vector2(1280, 960), new Rect(0, 370, 1280, 807)), 10, 20, 45, 150);
		RandomAttackWave wave = new RandomAttackWave(grid);
		Func<int, AttackerShare[], int[]> counts = (n, shares) =>
		{
			MovementPattern[] mps = Enumerable.Range(0, n).Select(i => new MovementPattern()).ToArray();
			mps = (MovementPattern[])Call(wave, "ByShareDisturb", mps, shares);
			return new[] { AttackerType.Uknown, AttackerType.YellowMouse, AttackerType.Rat, AttackerType.RollingBlade }.Select(t => mps.Count(m => m.AttackerType == t)).ToArray();
		};
		AttackerShare[] three = { new AttackerShare(AttackerType.YellowMouse, 50), new AttackerShare(AttackerType.Rat, 30), new AttackerShare(AttackerType.RollingBlade, 20) };
		AttackerShare[] halves = { new AttackerShare(AttackerType.YellowMouse, 50), new AttackerShare(AttackerType.Rat, 50) };

		// 10 attackers at 50/30/20 per cent split exactly into 5/3/2. A zero count of Uknown shows
		// every pattern gets a type.
		Assert.Equal(new[] { 0, 5, 3, 2 }, counts(10, three));
		// 7 at 50/50 gives 3.5 each; the extra attacker goes to the first share, making 4 and 3.
		Assert.Equal(new[] { 0, 4, 3, 0 }, counts(7, halves));
		int[] filled = counts(5, halves);
		// With 5 at 50/50 the odd one can go either way, so only the total and a minimum of two
		// each are fixed.
		Assert.True(filled[0] == 0 && filled[1] + filled[2] == 5 && filled[1] >= 2 && filled[2] >= 2);

		Assert.Equal(Enumerable.Range(1, 10), ((int[])Call(wave, "UnrepeatedRandomRows", false)).OrderBy(r => r));
		// With true, only odd rows are used, each once.
		Assert.Equal(new[] { 1, 3, 5, 7, 9 }, ((int[])Call(wave, "UnrepeatedRandomRows", true)).OrderBy(r => r));

		// A wing formation reaches the last grid row as well as the first.
		WingAttackWave wing = new WingAttackWave(grid);
		int[] wingRows = Enumerable.Range(0, 300).SelectMany(i => (MovementPattern[])Call(wing, "VeryEasy1", 0)).Select(m => m.AttackPoint.Row).ToArray();
		Assert.Equal((1, 10), (wingRows.Min(), wingRows.Max()));
	}

	[Fact]
	public void PathsRunAcrossThePlayGridAtTheirSpeed()
	{
		PlayGrid grid = new PlayGrid(new AlveTo.Game.Scene(new Vector2(1280, 960), new Rect(0, 370, 1280, 807)), 10, 20, 45, 150);
		PathGenerator generator = new PathGenerator(grid);
		Func<IPath, (float, float, float, float, float, float)> ends = p =>
			(p.Nodes[0].Position.x, p.Nodes[0].Position.y, p.Nodes[1].Position.x, p.Nodes[1].Position.y, (float)Math.Round(p.Duration, 3), p.Delay);

		MovementPath fromLeft = generator.CreateMovementPath(new MovementPattern
		{
			AttackPoint = new GridPoint(3, 2, GridPointSide.Left), TargetPoint = new GridPoint(3, 0, GridPointSide.None),
			EscapePoint = new GridPoint(3, 2, GridPointSide.Right), AttackSpeed = 500, EscapeSpeed = 400, AttackDelay = 0.5f,
		});
		// Row 3, two columns out on the left starts at x = −940 and crosses to 940. That is 1880
		// pixels at 500, or 3.76 s, and the attack delay carries over.
		Assert.Equal((-940f, 20f, 940f, 20f, 3.76f, 0.5f), ends(fromLeft.AttackPath));
		// The escape starts from the centre at x = 0: 940 pixels at speed 400 give 2.35 s, and
		// escapes have no delay.
		Assert.Equal((0f, 20f, 940f, 20f, 2.35f, 0f), ends(fromLeft.EscapePath));

		MovementPath fromRight = generator.CreateMovementPath(new MovementPattern
		{
			AttackPoint = new GridPoint(1, 1, GridPointSide.Right), TargetPoint = new GridPoint(1, 0, GridPointSide.None),
			EscapePoint = new GridPoint(10, 3, GridPointSide.Left), AttackSpeed = 500, EscapeSpeed = 500,
		});
		// Row 1 sits 2 × 45 above row 3, at y = 110. One column out on the right is x = 790, so
		// the crossing is 1730 pixels, or 3.46 s.
		Assert.Equal((790f, 110f, -940f, 110f, 3.46f, 0f), ends(fromRight.AttackPath));
		// Row 10 is 7 × 45 below row 3 (y = −295), and three columns out on the left is x = −1090.
		// sqrt(1090² + 405²) ≈ 1162.8 pixels at 500 gives 2.326 s.
		Assert.Equal((0f, 110f, -1090f, -295f, 2.326f, 0f), ends(fromRight.EscapePath));

		// The third argument comes back as Duration; it is not derived from the 1480-pixel length.
		Assert.Equal(2f, new StraightPath(new Vector3(740, -155, 0), new Vector3(-740, -155, 0), 2, 0, 0).Duration);
	}

	[Fact]
	public void ScoreBoardScoresKillsSmashesAndAwardsALifeOrAPerfectScore()
	{
		ScoreBoard board = Level<ScoreBoard>();
		Engine.Advance(1); // past the fade-in cover
		LifeManager lives = UnityEngine.Object.FindObjectOfType(typeof(LifeManager)) as LifeManager;
		int mice = 0;
		Func<float, bool, OTObject> mouse = (x, attacking) =>
		{
			// Mice fill rows of eight, each row 100 pixels lower, and the taps place them 120
			// pixels apart, so no two overlap.
			OTObject m = OT.CreateSpriteAt("Yellow-Mouse", new Vector2(x, 300 - 100 * (mice++ / 8)));
			if (attacking)
				m.GetComponent<AttackerBehaviour>().CurrentState = AttackerBehaviourState.Attack;
			return m;
		};
		Func<int, bool[], int> wave = (size, attacking) =>
		{
			int before = board.TotalScore;
			board.WaveStarted(size);
			foreach (bool a in attacking)
				Assert.NotNull(OT.Tap(mouse(-420 + 120 * (mice % 8), a)));
			return board.TotalScore - before;
		};
		bool[] mixed = Enumerable.Range(0, 12).Select(i => i % 2 == 0).ToArray();
		// Two attacking kills, two passive kills, then a 12-mouse platoon with every other mouse
		// attacking.
		List<int> scored = new List<int> { wave(2, new[] { true, true }), wave(2, new[] { false, false }), wave(12, mixed) };

		int total = board.TotalScore;
		OTObject lucky = mouse(-600, false);
		board.WaveStarted(3);
		// A single passive kill in a wave of three scores 600, and its sign reads +500.
		OT.Tap(lucky);
		scored.Add(board.TotalScore - total);
		for (int smash = 0; smash < 2; smash++)
		{
			total = board.TotalScore;
			// Tapping the same dead mouse again returns it and adds a smash score: first 50, then
			// 100.
			Assert.Same(lucky, OT.Tap(lucky));
			scored.Add(board.TotalScore - total);
		}
		Assert.Equal(new[] { 400, 800, 28800, 600, 50, 100 }, scored);
		Assert.False(lucky.visible);
		Assert.Equal(new[] { "Fast Kill", "Risky Kill", "Platoon Kill", "Lucky Kill", "Smash Kill" }, Texts("KillSignTitle"));
		Assert.Equal(new[] { "x2", "x4", "x24", "+500", "+100" }, Texts("KillSignScore"));
		Assert.Equal(new[] { "Sound: fast_kill", "Sound: risky_kill", "Sound: lucky_kill" }, Log.ToString().Split(Environment.NewLine).Where(l => l.EndsWith("_kill")));
		Assert.Equal(new Color(0f, 1f, 28f / 255f), Engine.Objects.First(g => g.name == "KillSignTitle").GetComponent<OTTextSprite>().tintColor); // green
		// The score deltas add up to 400 + 800 + 28800 + 600 + 50 + 100 = 30,750, shown with a
		// thousands separator.
		Assert.Equal("30,750", board.GetComponent<OTTextSprite>().text);

		// An award score of 1 makes the next kill trigger the award at once.
		board.LifeAwardScore = 1;
		lives.AddLife();
		Assert.Equal(100, wave(1, new[] { true }));
		// While lives are below the maximum, the award is a life: five lives and one LifeAdded
		// sign, with no perfect score.
		Assert.Equal((5, 1, 0), (lives.AvailableLives, Engine.Objects.Count(g => g.name == "LifeAdded"), Texts("PerfectScore").Length));
		// With lives already full, the award becomes +100,000 on top of the kill's 100, and no
		// life is added.
		Assert.Equal(100100, wave(1, new[] { true }));
		Assert.Equal((5, 1), (lives.AvailableLives, Engine.Objects.Count(g => g.name == "LifeAdded")));
		Assert.Equal(new[] { "+100,000" }, Texts("PerfectScore"));
	}

	[Fact]
	public void ResumedLivesAreCappedAtTheMaximumAndRefilledFromTheInitialNumber()
	{
		Func<int, (int, string)> resumed = saved =>
		{
			// A saved value of 0 turns resuming off, so the level falls back to the mode's
			// starting lives.
			Settings.IsResumeFromPrematureExit = saved > 0;
			Settings.NumOfLives = saved;
			int available = Level<LifeManager>().AvailableLives;
			return (available, string.Join(" ", Engine.Objects.Where(g => g.name == "Life").Select(g => g.GetComponent<OTAnimatingSprite>().animationName)));
		};
		// Nine saved lives are capped at five.
		Assert.Equal((5, "Happy Happy Happy Happy Happy"), resumed(9));
		// One saved life out of a starting three shows one happy and two angry icons.
		Assert.Equal((1, "Happy Angry Angry"), resumed(1));
		Assert.False(OT.ObjectByName("HurtEffect").visible); // lives lost before are not felt again
		Assert.Equal((3, "Happy Happy Happy"), resumed(0));
	}

	[Fact]
	public void AdsManagerTracksRequestsAndIgnoresThemWhenDisabled()
	{
		AdsManager.Init();
		try
		{
			AdsManager.Enabled = true;
			// The name lookup ignores case, and an unknown name gives null.
			IAdNetwork admob = AdsManager.GetNetworkByName("admob");
			Assert.Equal("AdMob", admob.Name);
			Assert.Null(AdsManager.GetNetworkByName("Chartboost"));

			AdsManager.RequestInterstitial("AdMob");
			// The request is pending until the next step, when its answer arrives.
			Assert.Equal((true, false), (AdsManager.IsReceivingInterstitial, AdsManager.IsInterstitialReceived));
			Engine.Step();
			Assert.Equal((false, true), (AdsManager.IsReceivingInterstitial, AdsManager.IsInterstitialReceived));
			AdsManager.ShowInterstitial();
			Assert.Contains("Ad: AdMob interstitial shown", Log.ToString());
			Engine.Step();
			// The step after showing dismisses the interstitial and clears the received flag.
			Assert.False(AdsManager.IsInterstitialReceived); // a dismissed interstitial is used up

			AdsManager.Enabled = false;
			AdsManager.RequestInterstitial("AdMob");
			Engine.Step();
			Assert.Equal((false, false), (AdsManager.IsReceivingInterstitial, AdsManager.IsInterstitialReceived));
			AdsManager.ShowInterstitial(admob);
			// Across the whole log there is only the earlier "shown" line, so the disabled show
			// did nothing.
			Assert.Single(Log.ToString().Split('\n'), l => l.Contains("interstitial shown"));

			// A request whose answer came while the manager was off does not block the next one.
			AdsManager.Enabled = true;
			AdsManager.RequestInterstitial("AdMob");
			AdsManager.Enabled = false;
			Engine.Step();
			AdsManager.Enabled = true;
			AdsManager.RequestInterstitial("AdMob");
			Engine.Step();
			Assert.True(AdsManager.IsInterstitialReceived);
		}
		finally
		{
			AdsManager.Enabled = true;
		}
	}

	[Fact]
	public void DisplayMetricsThresholds()
	{
		try
		{
			// 479x360 at 100 dpi is a 5.99-inch diagonal and 481x360 is 6.01 inches, so the two
			// screens sit just either side of the tablet cutoff.
			Engine.SetScreen(479, 360, 100);
			DisplayType below = DisplayMetrics.DisplayType;
			Engine.SetScreen(481, 360, 100);
			Assert.Equal((DisplayType.Mobile, DisplayType.Tablet), (below, DisplayMetrics.DisplayType));

			// The densities step at 140, 200, 280 and 360 dpi, scaling 10 dips by 0.75, 1, 1.5, 2
			// and 3.
			Assert.Equal(new[] { (DensityQualifier.ldpi, 7.5f), (DensityQualifier.mdpi, 10f), (DensityQualifier.hdpi, 15f), (DensityQualifier.xhdpi, 20f), (DensityQualifier.wxhdpi, 30f) },
				new[] { 139, 140, 200, 280, 360 }.Select(dpi =>
				{
					Engine.SetScreen(1280, 960, dpi);
					return (DisplayMetrics.Qulifier, DisplayMetrics.DipsToPixel(10));
				}));
		}
		finally
		{
			Engine.SetScreen(1280, 960, 160);
		}
	}

	[Fact]
	public void PurchaseIsRefusedWithoutBillingRestoreConnectionOrPayment()
	{
		string id = StringStore.PURCHASABLE_ID_ULTIMATE_CAT;
		PropertyInfo restored = typeof(UnibillService).GetProperty("IsRestored");
		object wasRestored = restored.GetValue(null);
		Func<string> refusal = () =>
		{
			// Each refusal opens the menu, waits out its half-second transition, buys, and returns
			// the text of the message box that replaces the menu. Tapping the box closes it again.
			PlayModePurchaseMenu.Show(Scenes.Modes[3], id);
			Engine.Advance(0.5f);
			Assert.True(PlayModePurchaseMenu.IsShown);
			PlayModePurchaseMenu.Purchase();
			Engine.Advance(0.5f);
			Assert.False(PlayModePurchaseMenu.IsShown);
			OTObject box = OT.ObjectByName("MessageBox");
			string message = (box.Child("Text") as OTTextSprite).text;
			OT.Tap(box);
			Engine.Step();
			return message;
		};
		try
		{
			// The refusals are checked in order: no billing, then not restored, then restored with
			// no connection.
			Unibiller.Errors = new[] { UnibillError.GOOGLEPLAY_BILLING_UNAVAILABLE };
			Assert.Equal(StringStore.MSG_GOOLGE_BULLING_UNAVAILABLE, refusal());
			Unibiller.Errors = new UnibillError[0];
			restored.SetValue(null, false);
			Assert.Equal(StringStore.MSG_RESTORE_YOUR_PURCHASES, refusal());
			UnibillService.RestoreTransactions();
			Assert.Equal(StringStore.MSG_NO_INTERNET, refusal());

			GameObject go = new GameObject("DungeonCat");
			go.AddComponent<OTSprite>().size = new Vector2(300, 200);
			PlayMode button = go.AddComponent<PlayMode>();
			button.Settings = Scenes.Modes[3];
			button.InAppProductId = id;
			// Without a purchase, tapping the button opens the purchase menu and no scene is
			// loaded.
			OT.Tap(new Vector2(0, 0));
			Engine.Advance(0.5f);
			Assert.Equal((true, null), (PlayModePurchaseMenu.IsShown, Engine.CurrentScene));
			PlayModePurchaseMenu.Close();
			Engine.Advance(0.5f);

			// With one purchase recorded, the same tap writes the play mode and loads the level.
			Unibiller.SetPurchaseCount(id, 1);
			OT.Tap(new Vector2(0, 0));
			Engine.Step();
			Assert.Equal(("Level", "DungeonCat"), (Engine.CurrentScene, ObjectSerializer<PlayModeSettings>.Deserialize(FilePath.CurrentPlayMode).Name));
		}
		finally
		{
			// Clears the billing errors and the purchase count, and puts back the restored flag,
			// so later tests start unaffected.
			Unibiller.Errors = new UnibillError[0];
			Unibiller.SetPurchaseCount(id, 0);
			restored.SetValue(null, wasRestored);
		}
	}
}
