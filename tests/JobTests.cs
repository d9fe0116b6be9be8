/*
 * Plays the game end to end: each test loads a scene, steps or advances game time, taps Orthello
 * objects by name or clicks GUI controls, and then asserts on object names, text sprites,
 * animation names and lines in the captured log. The static helpers look objects up again on every
 * call, so they see the scene that is current at that moment. Until is the common wait: it steps
 * frame by frame up to a game-time limit and can tap every reachable attacker along the way. Some
 * tests call Engine.Reset between two loads to act as a restart, and they check that choices made
 * before it still hold after it. Job03, the console test and Job13 put back the static state they
 * change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlveTo.Game;
using AlveTo.Game.MyLovelyCheese;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

// One test a job of jobs.md (1-14): each loads a scene through the host's builders and plays it with taps, keys and clicks.
public class JobTests : Fresh
{
	/// <summary>
	/// Returns the first OTObject whose game object has this name, or null when there is none, so a
	/// missing object is checked with Assert.Null(O(...)).
	/// </summary>
	static OTObject O(string name) => OT.ObjectByName(name);
	/// <summary>
	/// Throws when the name is missing (null reference) or when it names something other than an
	/// OTTextSprite (invalid cast).
	/// </summary>
	static string Text(string name) => ((OTTextSprite)O(name)).text;
	/// <summary>
	/// Looked up on each use, so it follows scene reloads; with no WaveManager in the scene it
	/// throws.
	/// </summary>
	static AttackWaveManager Waves => GameObject.Find("WaveManager").GetComponent<AttackWaveManager>();
	/// <summary>
	/// Gives one animation name per object named Life, in Engine.Objects order, so array assertions
	/// such as Happy, Happy, Angry depend on that order.
	/// </summary>
	static string[] Lives => Engine.Objects.Where(g => g.name == "Life").Select(g => g.GetComponent<OTAnimatingSprite>().animationName).ToArray();
	/// <summary>
	/// Returns only the log text after a length taken earlier, so lines written before the action,
	/// such as a first load's music, cannot satisfy the match.
	/// </summary>
	string Since(int at) => Log.ToString().Substring(at);

	/// <summary>
	/// OT.Tap returns the topmost holder of the point even when it has no input handler, so this
	/// only proves something lies there; Step then runs one frame so the handler's effects show.
	/// </summary>
	static void Tap(string name)
	{
		Assert.NotNull(OT.Tap(O(name)));
		Engine.Step();
	}

	// Live attackers a player can reach on the screen.
	static OTObject[] Attackers() => GameObject.FindGameObjectsWithTag("Attacker").Concat(GameObject.FindGameObjectsWithTag("AttackerCup"))
		.Where(g => g.GetComponent<AttackerBehaviour>().isAlive).Select(g => g.GetComponent<OTObject>())
		.Where(o => Math.Abs(o.position.x) < 600 && Math.Abs(o.position.y) < 440).ToArray();

	// Steps frames until done (at most the given game seconds), tapping every reachable attacker when kill is set.
	static bool Until(Func<bool> done, float seconds, bool kill = false)
	{
		// The done check runs before each frame and once more after the loop, so a condition met
		// on the last step still counts; for example, 10 seconds at a frame time of 0.02 allow at
		// most 500 steps.
		for (int i = 0; i < seconds / Engine.FrameTime && !done(); i++)
		{
			// The taps land on each attacker's position before the step, and the topmost object
			// there, possibly a cover, takes the tap.
			if (kill)
				foreach (OTObject o in Attackers())
					OT.Tap(o);
			Engine.Step();
		}
		return done();
	}

	static void OpenPlayModes()
	{
		Tap("Play");
		Engine.Advance(1);
		Assert.Equal("PlayModeMenu", OTMenuManager.CurrentMenuName);
	}

	/// <summary>
	/// Kept in player prefs, so Level skips the tutorial; Job06 shows that a finished tutorial
	/// writes the same 0.
	/// </summary>
	static void NoTutorial() => PlayerPrefs.SetInt("ShowTutorial", 0);

	void ToPlayMenuFromSplash()
	{
		// Goes through the splash rather than loading PlayMenu directly, so the startup work that
		// Job01 checks, restored purchases and four ad networks, has run.
		Load("Splash");
		Assert.True(Until(() => Engine.CurrentScene == "PlayMenu", 10));
	}

	[Fact]
	public void Job01_SplashShowsLogoAndSplashThenThePlayMenuWithAnInterstitialFromTheSecondStart()
	{
		Load("Splash", 1);
		Assert.NotNull(O("Logo"));
		Engine.Advance(3);
		Assert.Null(O("Logo"));
		Assert.NotNull(O("SplashScreen"));
		Assert.True(Until(() => Engine.CurrentScene == "PlayMenu", 5));
		Assert.Contains("Analytics: [GooglePlay] Splash Screen", Log.ToString());
		Assert.True(UnibillService.IsRestored);
		Assert.Equal(4, AdsManager.Networks.Length);

		// A second start: the captured log is kept, so at marks where the lines of this start
		// begin.
		Engine.Reset();
		int at = Log.ToString().Length;
		Load("Splash");
		Assert.True(Until(() => Engine.CurrentScene == "PlayMenu", 10));
		// (?s) lets .* cross line breaks, so the interstitial must be shown, then closed, then
		// PlayMenu logged, in that order.
		Assert.Matches("(?s)Ad: \\w+ interstitial shown.*interstitial closed.*Scene: PlayMenu", Since(at));
		Assert.Equal(2, Stats.GetItemCount("START_GAME_ITEM"));
	}

	[Fact]
	public void Job02_PlayMenuShowsTheMainMenuMusicBestScoreAndKeepsTheMusicToggleAfterARestart()
	{
		Score.HighScore = 1234;
		Load("PlayMenu", 1);
		Assert.Equal("MainMenu", OTMenuManager.CurrentMenuName);
		Assert.Contains("Sound: music_playmenu", Log.ToString());
		Assert.Equal("Your Best: 1,234", Text("PersonalHighestScore"));
		Assert.Equal("MusicON", ((OTAnimatingSprite)O("Music")).animationName);
		Tap("Facebook");
		Assert.Contains("OpenURL: https://www.facebook.com/alvetostudio", Log.ToString());
		Tap("Music");
		Assert.Equal("MusicOFF", ((OTAnimatingSprite)O("Music")).animationName);

		// After the restart the saved toggle keeps the menu music silent until Music is tapped
		// again.
		Engine.Reset();
		int at = Log.ToString().Length;
		Load("PlayMenu", 1);
		Assert.Equal("MusicOFF", ((OTAnimatingSprite)O("Music")).animationName);
		Assert.DoesNotContain("music_playmenu", Since(at));
		Tap("Music");
		Assert.Contains("Sound: music_playmenu", Since(at));
		Assert.Equal("MusicON", ((OTAnimatingSprite)O("Music")).animationName);
	}

	[Fact]
	public void PlayMenuEscapeGoesBackFromThePlayModesAndQuitsFromTheMainMenu()
	{
		Load("PlayMenu", 1);
		OpenPlayModes();
		// Escape first steps back to the main menu; only a second Escape, from the main menu,
		// requests quitting.
		Engine.PressKey(KeyCode.Escape);
		Engine.Advance(1);
		Assert.Equal("MainMenu", OTMenuManager.CurrentMenuName);
		Assert.False(Engine.QuitRequested);
		Engine.PressKey(KeyCode.Escape);
		Engine.Advance(1.2f);
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void Job03_ChosenPlayModeStartsTheLevelWithItsLivesTintBackgroundMusicAndEffects()
	{
		// With the Ultimate Cat purchase counted, tapping Death Cat starts the level instead of
		// opening the purchase menu, as Hell Cat does in Job04.
		Unibiller.SetPurchaseCount(StringStore.PURCHASABLE_ID_ULTIMATE_CAT, 1);
		bool ads = AdsManager.Enabled;
		try
		{
			Load("PlayMenu", 1);
			OpenPlayModes();
			Tap("DeathCat");
			Assert.Equal("Level", Engine.CurrentScene);
			// The chosen mode is saved to the current play mode file and read back here.
			Assert.Equal("Death Cat", ObjectSerializer<PlayModeSettings>.Deserialize(FilePath.CurrentPlayMode).Title);
			Engine.Advance(1);
			Assert.Equal(new[] { "Happy", "Happy" }, Lives);
			Assert.Contains("Sound: music_deathcat", Log.ToString());
			Assert.NotNull(O("RainHeavy"));
			Assert.Equal("DeathCat", ((OTSprite)O("Background")).image.name);
			Color tint = ((OTSprite)O("Cheese-Piece")).tintColor;
			Assert.Equal((0.8f, 0.3f, 0.3f), (tint.r, tint.g, tint.b));
		}
		finally
		{
			// These are put back even when an assertion fails, so later tests do not start with
			// the bundle bought or the ads flag changed.
			Unibiller.SetPurchaseCount(StringStore.PURCHASABLE_ID_ULTIMATE_CAT, 0);
			AdsManager.Enabled = ads;
		}
	}

	[Fact]
	public void Job04_LockedPlayModeOpensThePurchaseMenuAndAnUnpaidPurchaseEndsInAMessage()
	{
		ToPlayMenuFromSplash();
		OpenPlayModes();
		Tap("HellCat");
		Engine.Advance(0.5f);
		Assert.Equal(("Hell Cat", "$0.99"), (Text("PurchaseMenuTitle"), Text("PurchaseMenuPrice")));
		Tap("ClassicCat");
		// The purchase menu keeps the tap from reaching Classic Cat: the scene stays and the menu
		// still shows Hell Cat.
		Assert.Equal(("PlayMenu", "Hell Cat"), (Engine.CurrentScene, Text("PurchaseMenuTitle")));
		Engine.PressKey(KeyCode.Escape);
		Engine.Advance(0.5f);
		Assert.Null(O("PlayModePurchaseMenu"));
		Assert.Equal("PlayModeMenu", OTMenuManager.CurrentMenuName);
		Tap("UltimateCat");
		Engine.Advance(0.5f);
		Assert.Equal(("Ultimate Cat", "$1.99", "Bundle"), (Text("PurchaseMenuTitle"), Text("PurchaseMenuPrice"), Text("PurchaseMenuQuote")));
		// With no payment made, the purchase ends in a message box, and no current play mode file
		// is written.
		Tap("PurchaseButton");
		Engine.Advance(0.5f);
		Assert.Contains("Message: ", Log.ToString());
		Assert.Null(O("PlayModePurchaseMenu"));
		Tap("MessageBox");
		Assert.Null(O("MessageBox"));
		Assert.Equal("PlayMenu", Engine.CurrentScene);
		Assert.False(File.Exists(FilePath.CurrentPlayMode));
	}

	[Fact]
	public void Job05_LevelSendsTheCatShadowThenOneMouseWavesThenPatternWaves()
	{
		NoTutorial();
		Load("Level", 2);
		Assert.NotNull(O("Cat-Shadow"));
		Assert.Contains("Sound: cat_shadow", Log.ToString());
		Assert.Equal(0, Waves.WaveNum);
		Assert.True(Until(() => Waves.WaveNum == 1, 5));
		Assert.Null(O("Cat-Shadow"));
		Assert.Contains("Sound: mice_incoming", Log.ToString());
		// Indexed 1 to 5 by wave, leaving slot 0 unused; each slot counts the Attacker-tagged
		// objects just as that wave begins.
		int[] sizes = new int[6];
		for (int wave = 1; wave <= 5; wave++)
		{
			sizes[wave] = GameObject.FindGameObjectsWithTag("Attacker").Length;
			// The lambda reads wave within the same iteration, so the shared loop variable does no
			// harm; kill clears the attackers so each wave can end.
			Assert.True(Until(() => Waves.WaveNum == wave + 1, 60, true));
		}
		Assert.Equal(new[] { 1, 1, 1 }, sizes.Skip(1).Take(3));
		Assert.True(sizes[4] > 1 && sizes[5] > 1);
		// Split gives one more part than there are matches, for example three parts for two lines,
		// so this asserts exactly two.
		Assert.Equal(2, Log.ToString().Split("Sound: mice_incoming").Length - 1);
	}

	[Fact]
	public void Job06_FirstGameTeachesWithAMouseTipsAFingerAThornAndEnjoy()
	{
		Load("Level", 7);
		Assert.NotNull(O("Yellow-Mouse"));
		Assert.NotNull(O("Tut1"));
		// OT.Tap picks the holder with the lowest depth, so the result TransparentCover shows that
		// the cover lies over the mouse.
		Assert.Equal("TransparentCover", OT.Tap(O("Yellow-Mouse")).name);
		Assert.True(Until(() => O("Tut2") != null, 5));
		Assert.Null(O("Tut1"));
		Assert.NotNull(O("FingerTip"));
		Tap("Yellow-Mouse");
		Engine.Advance(0.2f);
		Assert.Null(O("Tut2"));
		Assert.True(Until(() => O("Tut3") != null, 6));
		Assert.Equal("TransparentCover", OT.Tap(O("RollingBlade")).name);
		Assert.True(Until(() => O("Enjoy") != null, 6));
		Assert.True(Until(() => Waves.WaveNum == 1, 3));
		Assert.Null(O("Enjoy"));
		Assert.Equal(0, PlayerPrefs.GetInt("ShowTutorial"));
	}

	[Fact]
	public void Job07_TouchKillsAMouseScoresSmashesItsBodyAndABladeCostsALife()
	{
		Load("Level", 10);
		OTAnimatingSprite mouse = (OTAnimatingSprite)O("Yellow-Mouse");
		Tap("Yellow-Mouse");
		Assert.Equal("DeathInEscape", mouse.animationName);
		Assert.Matches("Sound: mouse_hit[12]", Log.ToString());
		Assert.Equal("100", Text("ScoreBoard"));
		Assert.True(Until(() => Waves.WaveNum == 1, 12)); // the tutorial's cover is down
		// The next two taps add 50 and then 100, the second with the smash sound and the Smash
		// Kill sign.
		Tap("Yellow-Mouse");
		Assert.Equal("150", Text("ScoreBoard"));
		Tap("Yellow-Mouse");
		Assert.Equal("250", Text("ScoreBoard"));
		Assert.Contains("Sound: mouse_smashed", Log.ToString());
		Assert.Equal("Smash Kill", Text("KillSignTitle"));
		Assert.False(mouse.visible);
		// A blade created at (0, 300) and tapped at once costs the third life.
		Assert.NotNull(OT.Tap(OT.CreateSpriteAt("RollingBlade", new Vector2(0, 300))));
		Assert.Contains("Sound: blade_hit", Log.ToString());
		Assert.Equal(new[] { "Happy", "Happy", "Angry" }, Lives);
	}

	[Fact]
	public void Job08_EscapesCostLivesUntilGameOverWithTheHighScoreThenRetry()
	{
		NoTutorial();
		Load("Level");
		Assert.True(Until(() => Attackers().Length > 0, 10));
		Assert.True(Until(() => Text("ScoreBoard") == "100", 5, true));
		// The taps stop here, so the wait ends when an attacker left alone costs a life.
		Assert.True(Until(() => Lives.Contains("Angry"), 20));
		Assert.Equal(new[] { "Happy", "Happy", "Angry" }, Lives);
		Assert.True(O("HurtEffect").visible);
		Assert.Contains("Sound: cheese_bite", Log.ToString());
		Assert.Matches("Sound: Escaped[12]", Log.ToString());
		Assert.True(Until(() => O("GameOverCover") != null, 60));
		// The game-over cover lies over the background and takes the tap.
		Assert.Equal("GameOverCover", OT.Tap(O("Background")).name);
		Assert.Equal(new[] { "Angry", "Angry", "Angry" }, Lives);
		Assert.Equal("100", Text("Score"));
		Assert.NotNull(O("HighscoreTag"));
		Assert.Equal(100, Score.HighScore);
		Assert.Contains("Sound: game_over", Log.ToString());

		int at = Log.ToString().Length;
		Tap("RetryButton");
		// Since(at) keeps the first load's Scene: Level line out of the wait, and the extra Step
		// lets the new scene run before its score and lives are read.
		Assert.True(Until(() => Since(at).Contains("Scene: Level"), 3));
		Engine.Step();
		Assert.Equal("0", Text("ScoreBoard"));
		Assert.Equal(new[] { "Happy", "Happy", "Happy" }, Lives);

		// A mouse that has not started to move can be resumed.
		OTObject idle = OT.CreateSpriteAt("Yellow-Mouse", new Vector2(0, 0));
		idle.GetComponent<EscapeBehaviour>().Resume();
		idle.GetComponent<AttackBehaviour>().Resume();
	}

	[Fact]
	public void Job09_PauseButtonFreezesTheLevelResumeGoesOnAndExitReturnsToTheMenuThroughAnInterstitial()
	{
		NoTutorial();
		ToPlayMenuFromSplash();
		OpenPlayModes();
		Tap("ClassicCat");
		Assert.True(Until(() => Attackers().Length > 0, 10));
		// Its position is compared before and after a second of paused time.
		OTObject attacker = Attackers()[0];
		Tap("PauseButton");
		Assert.NotNull(O("PauseMenu"));
		Assert.NotNull(O("Tips"));
		// The pause menu covers the attacker and takes the tap.
		Assert.Equal("PauseMenu", OT.Tap(attacker).name);
		Vector2 at = attacker.position;
		Engine.Advance(1);
		Assert.Equal(at, attacker.position);
		Tap("ResumeButton");
		Assert.Null(O("PauseMenu"));
		Engine.Advance(0.2f);
		Assert.NotEqual(at, attacker.position);

		Tap("PauseButton");
		Tap("ExitButton");
		Assert.True(Until(() => Engine.CurrentScene == "PlayMenu", 3));
		Assert.Matches("(?s)Ad: \\w+ interstitial shown.*Scene: PlayMenu", Log.ToString());
	}

	[Fact]
	public void LevelPausesOnEscapeAndWhenTheFocusIsLost()
	{
		NoTutorial();
		Load("Level", 1);
		Engine.PressKey(KeyCode.Escape);
		Engine.Step();
		Assert.NotNull(O("PauseMenu"));
		Tap("ResumeButton");
		Engine.Step();
		Assert.Null(O("PauseMenu"));
		Engine.Focus(false);
		Engine.Step();
		Assert.NotNull(O("PauseMenu"));
	}

	[Fact]
	public void Job10_UnfinishedGameComesBackAfterARestartWithItsWaveLivesAndScore()
	{
		NoTutorial();
		Load("Level");
		Assert.True(Until(() => Text("ScoreBoard") == "100", 15, true));
		Assert.True(Until(() => Waves.WaveNum == 3, 20));
		Assert.Equal(new[] { "Happy", "Happy", "Angry" }, Lives);

		// After the restart the splash goes straight to Level because a game was left unfinished,
		// and that game comes back paused.
		Engine.Reset();
		Load("Splash");
		Assert.True(Until(() => Engine.CurrentScene == "Level", 10));
		Engine.Advance(1.2f);
		Assert.NotNull(O("PauseMenu"));
		Assert.Equal("100", Text("ScoreBoard"));
		Assert.Equal(new[] { "Happy", "Happy", "Angry" }, Lives);
		Assert.Equal(3, Waves.WaveNum);
	}

	[Fact]
	public void Job11_AdsShowABannerOnThePlayMenuAndThePanelShowsInterstitialsAndAppWalls()
	{
		ToPlayMenuFromSplash();
		Engine.Advance(1);
		Assert.NotNull(O("AdBackground"));
		Assert.Matches("Ad: \\w+ banner shown", Log.ToString());

		Load("AdsManager", 0.1f);
		Assert.Contains("SelectionGrid: AdMob|Amazon|TapForTap|Flurry", Engine.GuiControls);
		Engine.Click("Show Interstitial");
		Engine.Advance(0.2f);
		Assert.Contains("Ad: AdMob interstitial shown", Log.ToString());
		Assert.Contains("Label: AdMob network: Interstital is dismissed", Engine.GuiControls);
		Engine.Click("Show Randrom AppWall");
		Engine.Advance(0.2f);
		// Only the TapForTap network is built with app walls supported, so it is the one expected
		// to show one.
		Assert.Contains("Ad: TapForTap app wall shown", Log.ToString());
	}

	[Fact]
	public void Job12_LikeMenuAtTheSecondUseLeadsToTheRateBoxAndYesOpensTheStore()
	{
		Load("PlayMenu", 1);
		Assert.Null(O("LikeMenu"));
		// The like menu appears only from the second use of PlayMenu, and it covers Play.
		Load("PlayMenu", 1);
		Assert.Equal("LikeMenu", OT.Tap(O("Play")).name);
		Tap("Like");
		Assert.Null(O("LikeMenu"));
		Engine.Advance(0.6f);
		Assert.Equal(new[] { "Label: Enjoying My Lovely Cheese? Please rate it!", "Button: Yes", "Button: Later", "Button: Never" }, Engine.GuiControls);
		Engine.Click("Yes");
		Engine.Step();
		Assert.Contains("OpenURL: market://details?id=co.alveto.mlc.free", Log.ToString());
		Engine.Advance(1);
		Assert.Empty(Engine.GuiControls);
		Assert.Equal("PlayModeMenu", OTMenuManager.CurrentMenuName);
	}

	[Fact]
	public void LikeMenuUnlikeGoesToThePlayModesAndAsksNoMore()
	{
		Load("PlayMenu", 1);
		Load("PlayMenu", 1);
		Tap("Unlike");
		Engine.Advance(1);
		Assert.Null(O("LikeMenu"));
		Assert.Equal("PlayModeMenu", OTMenuManager.CurrentMenuName);
		// Uses 3 to 5: after Unlike, neither the like menu nor the rate box comes back.
		for (int use = 3; use <= 5; use++)
			Load("PlayMenu", 1);
		Assert.Null(O("LikeMenu"));
		Assert.Empty(Engine.GuiControls);
	}

	// The start's first command after a load reaches the scene once its first frame has run: no object is left without its Start.
	[Fact]
	public void StartDeliversTheFirstCommandAfterTheScenesFirstFrameAndNamesAMissingButton()
	{
		// Program.Main reads commands from Console.In and its output goes into Log; both streams
		// are put back in finally.
		TextReader input = Console.In;
		TextWriter output = Console.Out;
		Console.SetOut(Log);
		try
		{
			Console.SetIn(new StringReader("tap Music\n"));
			Program.Main(new[] { "PlayMenu" });
			Console.SetIn(new StringReader("click Init\nclick Nothing\n"));
			Program.Main(new[] { "GameServices" });
		}
		finally
		{
			Console.SetIn(input);
			Console.SetOut(output);
		}
		Assert.DoesNotContain("Exception", Log.ToString());
		// The tap is reported with the object it hit, FadeCover, which still lies over the menu at
		// that point.
		Assert.Contains("tapped FadeCover", Log.ToString());
		Assert.DoesNotContain("no Init", Log.ToString());
		// An unknown control makes Main report no Nothing as its last output line.
		Assert.EndsWith("no Nothing" + Environment.NewLine, Log.ToString());
	}

	[Fact]
	public void Job13_GameServicesPanelSignsInAndScoresReachTheLeaderboard()
	{
		Load("GameServices", 0.1f);
		Assert.Contains("Label: Google Game Services", Engine.GuiControls);
		Engine.Click("Init");
		Engine.Step();
		Assert.Contains("SUCCESS" + Environment.NewLine + "Ready", Log.ToString());
		OMGameServiceBase service = (OMGameServiceBase)OMGameService.Instance();
		Assert.True(service.IsAuthenticated);
		List<string> boards = new List<string>();
		service.ScorePosted += boards.Add;
		// GPGSocial keeps each board's best score for a signed-in player, so 1200 shows on the
		// leaderboard and the board is reported once.
		service.PostScore("mlc_best", 1200);
		service.ShowLeaderboardUI();
		Assert.Contains("Leaderboard mlc_best: 1200", Log.ToString());
		Assert.Equal(new[] { "mlc_best" }, boards);

		// GameCircle: a score posted before the last one's result has come is reported once, as is the last.
		OMGameServiceBase circles = (OMGameServiceBase)OMGameCircles.Instance();
		circles.Authenticate();
		List<string> posted = new List<string>();
		// The first callback posts a second score from inside the handler, and both boards must be
		// reported once, in posting order.
		circles.ScorePosted += id => { posted.Add(id); if (posted.Count == 1) circles.PostScore("mlc_week", 900); };
		circles.PostScore("mlc_best", 1300);
		Assert.Equal(new[] { "mlc_best", "mlc_week" }, posted);

		// A sign-in turned down after the status check is reported as not signed in.
		ISocialPlatform gpg = Social.Active;
		// The status check is fed SUCCESS directly, and Social.Active is put back before the
		// assertion.
		Social.Active = new SignInRefused();
		string error = null;
		service.ServiceNotReady += e => error = e;
		((OMGoogleGameServices)service).OnCheckStatus(OMGameServiceMessage.SUCCESS);
		Social.Active = gpg;
		Assert.Equal(OMGameServiceMessage.MSG_NOT_SIGNED_IN, error);
	}

	/// <summary>
	/// Every sign-in and every score report calls back false, and the object is its own local user.
	/// </summary>
	class SignInRefused : ISocialPlatform, ILocalUser
	{
		public ILocalUser localUser => this;
		public void Authenticate(Action<bool> callback) => callback(false);
		public void ShowLeaderboardUI() { }
		public void ReportScore(long score, string board, Action<bool> callback) => callback(false);
	}

	[Fact]
	public void Job14_MusicLoopsByNameSoundStaysOffAcrossScenesAndFadesOutOnExit()
	{
		// With no saved choice yet, as on the first start, a sound manager is on.
		Assert.True(new GameObject("Music").AddComponent<SoundManager>().Enabled);
		Load("PlayMenu", 1);
		// Two taps turn sound off and back on, and the second tap's button sound ends the log.
		Tap("Sound");
		Tap("Sound");
		Assert.EndsWith("Sound: button" + Environment.NewLine, Log.ToString());
		Tap("Sound");
		Assert.Equal("SoundOFF", ((OTAnimatingSprite)O("Sound")).animationName);
		OpenPlayModes();
		int at = Log.ToString().Length;
		Tap("ClassicCat");
		Engine.Advance(10);
		Assert.Contains("Sound: music_classiccat", Since(at));
		Assert.DoesNotMatch("music_(playmenu|kidcat|funcat|dungeoncat|deathcat|hellcat)", Since(at));
		Tap("Yellow-Mouse");
		Assert.Equal("100", Text("ScoreBoard"));
		// Sound effects stay off in the level after being turned off on the menu, while the mode's
		// music still plays.
		Assert.DoesNotMatch("Sound: (mouse|cat_shadow|button)", Since(at));

		AudioSource music = GameObject.Find("music_classiccat").GetComponent<AudioSource>();
		Assert.Equal(1, music.volume);
		Tap("PauseButton");
		Tap("ExitButton");
		Engine.Advance(0.9f);
		// The music was at full volume before Exit, and it fades below 0.2 within 0.9 seconds
		// after it.
		Assert.True(music.volume < 0.2f);
	}
}
