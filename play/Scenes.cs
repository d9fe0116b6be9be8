/*
 * Builds every scene and every spawnable prototype in code for the headless engine. Register maps
 * scene names to builder actions and registers sprite prototypes with OT. Builders create objects
 * through Go, Sprite and Text, which add components by type, set a sprite's position, size and
 * depth, and give buttons their click sound from the fx table that Sounds fills. Deferred keeps
 * the root objects created during one build inactive until the build returns, then activates them
 * in creation order. Build clears fx before each scene, so a scene's Audio call must come before
 * the objects that look up its clips.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AlveTo.Game;
using AlveTo.Game.MyLovelyCheese;
using AlveTo.Game.MyLovelyCheese.Pattern;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The seven play modes in menu order. The last one gets the wide button in PlayMenu, and
	/// Level's music list takes only the first six.
	/// </summary>
	public static readonly PlayModeSettings[] Modes =
	{
		Mode("Classic Cat", "Classic Cat", 3, 5, 1, AttackWaveDifficaly.VeryEasy, 0, 5, 5, 5, new Color(1, 1, 1), null, "The classic game: keep the mice off your cheese."),
		Mode("KidCat", "Kid Cat", 5, 7, 0.5f, AttackWaveDifficaly.VeryEasy, -20, 2, 10, 10, new Color(1, 1, 0.8f), null, "Slow mice and many lives."),
		Mode("FunCat", "Fun Cat", 3, 5, 1.5f, AttackWaveDifficaly.VeryEasy, 10, 5, 5, 5, new Color(1, 0.8f, 0.9f), null, "Only mice: no rolling blades."),
		Mode("DungeonCat", "Dungeon Cat", 3, 4, 2, AttackWaveDifficaly.Easy, 10, 5, 5, 5, new Color(0.6f, 0.6f, 0.8f), "$0.99", "Dark dungeon, faster mice, double score."),
		Mode("DeathCat", "Death Cat", 2, 3, 3, AttackWaveDifficaly.Normal, 20, 10, 5, 5, new Color(0.8f, 0.3f, 0.3f), "$0.99", "Heavy rain and blood, triple score."),
		Mode("HellCat", "Hell Cat", 1, 2, 5, AttackWaveDifficaly.Hard, 30, 10, 3, 3, new Color(1, 0.5f, 0.2f), "$0.99", "Fire rain, one life, five times the score."),
		Mode("UltimateCat", "Ultimate Cat", 3, 3, 1, AttackWaveDifficaly.VeryEasy, 0, 5, 5, 5, new Color(1, 1, 1), "$1.99", "Dungeon Cat, Death Cat and Hell Cat in one bundle, and no ads."),
	};

	/// <summary>
	/// Clip containers by name: Sounds fills the table, Build clears it for each new scene, and a
	/// name that is absent yields null.
	/// </summary>
	static readonly Dictionary<string, AudioSourceContainer> fx = new Dictionary<string, AudioSourceContainer>();
	/// <summary>
	/// Null outside a deferred build; during one, it holds the root objects created so far, each
	/// still inactive.
	/// </summary>
	static List<GameObject> pending;

	/// <summary>
	/// Background is the title without spaces, so "Classic Cat" gives "ClassicCat", which later
	/// names the mode's button and, in lower case, its music clip "music_classiccat". A null price
	/// marks a free mode; ScoreType is always Ascending.
	/// </summary>
	static PlayModeSettings Mode(string name, string title, int lives, int maxLives, float score, AttackWaveDifficaly minimum,
		float startSpeed, int speedUp, int every, int after, Color tint, string price, string features)
	{
		return new PlayModeSettings
		{
			Name = name, Title = title, InitialLives = lives, MaxLives = maxLives, ScoreMultiplier = score, ScoreType = ScoreType.Ascending,
			MinimumDifficulty = minimum, StartSpeedMultiplier = startSpeed, SpeedIncreaseRatio = speedUp, SpeedIncreaseTreshold = every,
			SpeedIncreaseAfterWaveNum = after, TintColor = new SerializableColor(tint), Background = title.Replace(" ", ""),
			Price = price, FeaturesText = features,
		};
	}

	public static void Register()
	{
		Engine.RegisterScene("Splash", Build(Splash));
		Engine.RegisterScene("PlayMenu", Build(PlayMenu));
		Engine.RegisterScene("Level", Build(Level));
		// The AdsManager and GameServices scenes each consist of a single object carrying the
		// listed components.
		Engine.RegisterScene("AdsManager", Build(() => Go("AdsManagerGUI", null, typeof(AdsManagerGUI))));
		Engine.RegisterScene("GameServices", Build(() => Go("GameServices", null, typeof(OMGameServiceGUI), typeof(GameServices))));
		Prototypes();
	}

	// Like Unity's scene and prefab loading: every object gets its inspector values before any Awake/OnEnable runs.
	static Func<GameObject> Deferred(Func<GameObject> build)
	{
		return () =>
		{
			// The outer batch is saved and restored, so a build started inside another one keeps
			// its own objects apart.
			List<GameObject> outer = pending;
			pending = new List<GameObject>();
			GameObject root = build();
			List<GameObject> made = pending;
			pending = outer;
			// Activation happens only after pending is restored, so objects created by these
			// Awake/OnEnable calls do not join this batch; roots wake in creation order, and
			// children follow their root.
			foreach (GameObject g in made)
				g.SetActive(true);
			return root;
		};
	}

	static Action Build(Action build)
	{
		// fx is cleared inside the deferred block, before the scene creates anything; a scene has
		// no single root, so the builder returns null.
		Func<GameObject> scene = Deferred(() => { fx.Clear(); build(); return null; });
		return () => scene();
	}

	static void Proto(string name, Func<GameObject> build)
	{
		// Each prototype instance is fully built, with all inspector values set, before any of its
		// components wakes.
		OT.RegisterPrototype(name, Deferred(build));
	}

	/// <summary>
	/// Children are only attached to their parent, so their activity follows the root. A root made
	/// outside a deferred build is active at once, and components added to it wake immediately in
	/// the order given.
	/// </summary>
	static GameObject Go(string name, GameObject parent, params Type[] types)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		else if (pending != null)
		{
			go.SetActive(false);
			pending.Add(go);
		}
		MethodInfo add = typeof(GameObject).GetMethod("AddComponent");
		foreach (Type t in types)
			add.MakeGenericMethod(t).Invoke(go, null);
		OTButton button = go.GetComponent<OTButton>();
		// Any OTButton, including subclasses, gets the "button" clip; this is null when the scene
		// built no such clip.
		if (button != null)
			button.TouchedSound = Fx("button");
		return go;
	}

	static GameObject Sprite(string name, float x, float y, float w, float h, int depth, GameObject parent, params Type[] types)
	{
		// IsAssignableFrom also matches subclasses such as OTAnimatingSprite and OTTextSprite.
		// Only when none is listed is OTSprite put first, so the sprite component exists before
		// behaviours that look it up in Awake.
		if (!types.Any(typeof(OTObject).IsAssignableFrom))
			types = types.Prepend(typeof(OTSprite)).ToArray();
		GameObject go = Go(name, parent, types);
		OTObject o = go.GetComponent<OTObject>();
		// These values are set after the components are added; that is why a non-deferred root's
		// Awake runs before it has them.
		o.position = new Vector2(x, y);
		o.size = new Vector2(w, h);
		o.depth = depth;
		return go;
	}

	static GameObject Text(string name, float x, float y, int depth, GameObject parent, string text, params Type[] types)
	{
		// Putting OTTextSprite first makes it the sprite component, so Sprite adds no OTSprite;
		// every text has the same 400 by 60 size.
		GameObject go = Sprite(name, x, y, 400, 60, depth, parent, types.Prepend(typeof(OTTextSprite)).ToArray());
		go.GetComponent<OTTextSprite>().text = text;
		return go;
	}

	static void Set(object target, string field, object value)
	{
		// Walks from the runtime type up to object, setting the named field, public or not, on
		// every level that declares it; a name found nowhere is silently ignored.
		for (Type t = target.GetType(); t != null; t = t.BaseType)
			t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)?.SetValue(target, value);
	}

	static AudioSourceContainer Fx(string name)
	{
		return fx.GetValueOrDefault(name);
	}

	static void Audio(string[] music, params string[] sounds)
	{
		// Sound is filled before Music, so if a clip name appears in both lists, the Music
		// container replaces the Sound one in fx.
		GameObject root = Go("AudioManager", null);
		AudioManager audio = root.AddComponent<AudioManager>();
		audio.Sound = Sounds("Sound", root, sounds);
		audio.Music = Sounds("Music", root, music);
	}

	// Each clip is a child with its AudioSource; "a|b" makes one container that picks a or b at random.
	static SoundManager Sounds(string name, GameObject parent, string[] clips)
	{
		GameObject holder = Go(name, parent);
		holder.tag = name;
		foreach (string clip in clips)
		{
			AudioSource[] sources = clip.Split('|').Select(n => Go(n, holder, typeof(AudioSource)).GetComponent<AudioSource>()).ToArray();
			AudioSourceContainer c = sources[0].gameObject.AddComponent<AudioSourceContainer>();
			c.AudioSources = sources;
			// The container takes the first alternative's name: "mouse_hit1|mouse_hit2" registers
			// as "mouse_hit1", which is the name Attacker looks up.
			c.Name = sources[0].name;
			c.PlayRandom = sources.Length > 1;
			// A repeated clip name replaces the earlier entry.
			fx[c.Name] = c;
		}
		SoundManager manager = holder.AddComponent<SoundManager>();
		// Set is used here because _Enabled is reached by name through reflection rather than as a
		// public member.
		Set(manager, "_Enabled", true);
		return manager;
	}

	static void Splash()
	{
		Go("Splash", null, typeof(SplashScreen));
	}

	static void PlayMenu()
	{
		// Audio runs first so that the buttons created below find the "button" clip.
		Audio(new[] { "music_playmenu" }, "button");
		Go("PlayMenu", null, typeof(PlayMenu));

		GameObject rater = Go("AppRater", null, typeof(AppRaterMessageBox), typeof(AppRater));
		AppRater appRater = rater.GetComponent<AppRater>();
		appRater.AutoPrompt = true;
		appRater.PromptAfterSeconds = 0.5f;
		appRater.GooglePlayUrl = "market://details?id=co.alveto.mlc.free";
		appRater.AmazonStore = "amzn://apps/android?p=co.alveto.mlc.free";
		AppRaterMessageBox box = rater.GetComponent<AppRaterMessageBox>();
		box.Message = "Enjoying My Lovely Cheese? Please rate it!";
		box.Buttons = new[] { Choice(1, "Yes"), Choice(2, "Later"), Choice(3, "Never") };
		box.AreaSize = new Vector2(600, 300);
		box.HorizontalAlignment = GUIHorizontalAlignment.Center;
		box.VerticalAlignment = GUIVerticalAlignment.Center;
		box.AreaMargin = new GUIMenuMargin();
		box.AreaPadding = new GUIMenuMargin(20, 20, 20, 20);
		box.PixelPerfectResolution = new Vector2(1280, 960);
		box.ScaleToPixelPerfectResolution = true;
		box.Visible = true;

		// OTMenuManager.Show finds "Menus" and switches between its children, so every menu must
		// be a direct child. Only MainMenu starts active.
		GameObject menus = Go("Menus", null);
		GameObject main = Sprite("MainMenu", 0, 0, 1280, 960, 100, menus);
		Sprite("Play", 0, 0, 360, 140, 10, main, typeof(RatingMenu));
		Sprite("Music", -150, -300, 110, 110, 10, main, typeof(OTAnimatingSprite), typeof(MusicButton));
		Sprite("Sound", 0, -300, 110, 110, 10, main, typeof(OTAnimatingSprite), typeof(SoundButton));
		Sprite("Facebook", 150, -300, 110, 110, 10, main, typeof(FacebookButton));
		Text("PersonalHighestScore", 0, 200, 10, main, "", typeof(PersonalHighestScore));

		GameObject modes = Sprite("PlayModeMenu", 0, 0, 1280, 960, 100, menus);
		for (int i = 0; i < Modes.Length; i++)
		{
			PlayModeSettings s = Modes[i];
			bool ultimate = i == Modes.Length - 1;
			// The first six modes fill a three-column grid: i % 3 picks x as -400, 0 or 400, and i
			// / 3 picks y as 200 or -60, so i = 4 lands at (0, -60). The bundle sits alone at (0,
			// -330).
			GameObject button = ultimate
				? Sprite(s.Background, 0, -330, 600, 140, 10, modes, typeof(PlayMode), typeof(UltimateCatPlayMode))
				: Sprite(s.Background, -400 + 400 * (i % 3), 200 - 260 * (i / 3), 340, 220, 10, modes, typeof(PlayMode));
			PlayMode mode = button.GetComponent<PlayMode>();
			mode.Settings = s;
			// Free modes get an empty id and load straight away. Every priced mode shares the
			// bundle's product id, so PlayMode opens the purchase menu until that product is
			// bought.
			mode.InAppProductId = s.Price == null ? "" : StringStore.PURCHASABLE_ID_ULTIMATE_CAT;
			if (s.Price != null)
			{
				Vector2 at = button.GetComponent<OTObject>().position;
				// The tag sits up and to the right of its button: DungeonCat at (-400, -60) gets
				// its tag at (-270, 0).
				Sprite("UltimateCat-BuyTag-" + s.Background, at.x + 130, at.y + 60, 90, 50, 5, modes).tag = "BuyTag";
			}
		}
		modes.SetActive(false);
		Sprite("SocialServiceMenu", 0, 0, 1280, 960, 100, menus).SetActive(false);
	}

	static DILayoutMessageBoxButton Choice(int id, string text)
	{
		return new DILayoutMessageBoxButton { ID = id, Text = text };
	}

	static void Level()
	{
		// Level reads the current mode from this file, so writing Classic Cat when it is missing
		// lets Level start directly, for example as the first argument.
		if (!File.Exists(FilePath.CurrentPlayMode))
			ObjectSerializer<PlayModeSettings>.Serialize(Modes[0], FilePath.CurrentPlayMode);
		// The clip names come from the mode backgrounds in lower case, for example
		// "music_dungeoncat".
		Audio(Modes.Take(6).Select(m => "music_" + m.Background.ToLower()).ToArray(),
			"button", "cat_slash", "cat_shadow", "mouse_hit1|mouse_hit2", "mouse_smashed", "blade_hit", "cheese_bite",
			"mice_incoming", "march_small", "march_medium", "march_large", "game_over", "lucky_kill", "fast_kill", "risky_kill",
			"life_added", "perfect_score");
		// One PlayModeManager is shared by the scene manager, score board, life manager and wave
		// manager.
		PlayModeManager manager = Go("PlayModeManager", null, typeof(PlayModeManager)).GetComponent<PlayModeManager>();
		Go("SceneManager", null, typeof(SceneManager)).GetComponent<SceneManager>().PlayModeManager = manager;

		ScoreBoard score = Text("ScoreBoard", 300, 440, -10, null, "0", typeof(ScoreBoard)).GetComponent<ScoreBoard>();
		score.PlayModeMan = manager;
		score.GameOverFX = Fx("game_over");
		score.LuckyKillFX = Fx("lucky_kill");
		score.FastKillFX = Fx("fast_kill");
		score.RiskyKillFX = Fx("risky_kill");
		score.AddLifeFX = Fx("life_added");
		score.PerfectScoreFX = Fx("perfect_score");
		Go("LifeManager", null, typeof(LifeManager)).GetComponent<LifeManager>().PlayModeMan = manager;

		AttackWaveManager waves = Go("WaveManager", null, typeof(AttackWaveManager)).GetComponent<AttackWaveManager>();
		waves.PlayModeManager = manager;
		waves.SmallPlatoonMarchFX = Fx("march_small");
		waves.MediumPlatoonMarchFX = Fx("march_medium");
		waves.LargePlatoonMarchFX = Fx("march_large");
		waves.IncommingMouseFX = Fx("mice_incoming");
		waves.EscpaedAttackerFX = Fx("cheese_bite");

		LevelBackground background = Sprite("Background", 0, 0, 1280, 960, 1500, null, typeof(LevelBackground)).GetComponent<LevelBackground>();
		background.SoundFX = Fx("cat_slash");
		background.TouchedSound = null;
		// The hurt overlay starts hidden; HurtEffect.Show makes it visible.
		Sprite("HurtEffect", 0, 0, 1280, 960, -90, null, typeof(HurtEffect)).GetComponent<OTObject>().visible = false;
		Sprite("PauseButton", 580, 420, 90, 90, -20, null, typeof(PauseButton));
		// Three cheese pieces stacked at y = 60, -90 and -240.
		for (int i = 0; i < 3; i++)
			Sprite("Cheese-Piece", 0, 60 - 150 * i, 120, 140, 500, null).tag = "Cheese-Piece";
		for (int i = 0; i < 2; i++)
		{
			// Two collidable strips at x = 30 and x = -30.
			GameObject cheese = Sprite("Cheese", i == 0 ? 30 : -30, -92, 20, 460, 600, null);
			cheese.tag = "Cheese";
			cheese.GetComponent<OTObject>().collidable = true;
		}
	}

	static void Plain(string name, float w, float h, int depth, bool cover = false)
	{
		// A prototype made of a bare sprite; cover sets registerInput so that it catches taps.
		Proto(name, () => Cover(Sprite(name, 0, 0, w, h, depth, null), cover));
	}

	// A cover, a full-screen menu or a popup catches the taps that land on it, like Orthello's registerInput.
	static GameObject Cover(GameObject go, bool catches = true)
	{
		go.GetComponent<OTObject>().registerInput = catches;
		return go;
	}

	static void Prototypes()
	{
		Plain("Logo", 1280, 960, -45);
		Plain("SplashScreen", 1280, 960, -45);
		Plain("FadeCover", 1280, 960, -100, true);
		Plain("AdBackground", 1280, 100, -20);
		Plain("TransparentCover", 1280, 960, -15, true);
		Plain("Tips", 800, 120, -75);
		foreach (string name in new[] { "Tut1", "Tut2", "Tut3", "Enjoy" })
			Plain(name, 420, 200, -45);
		Plain("FingerTip", 80, 80, -46);
		foreach (string name in new[] { "RainHeavy", "FireRain", "SkyRays" })
			Plain(name, 1280, 960, -5);
		foreach (string n in new[] { "GeneralHit", "CatSlash", "FastKill", "RiskyKill", "Blood", "PerfectScore" })
			Proto(n, () =>
			{
				GameObject go = Sprite(n, 0, 0, 160, 160, -140, null, n == "PerfectScore" ? typeof(OTTextSprite) : typeof(OTSprite), typeof(SpritePopupEffect));
				SpritePopupEffect popup = go.GetComponent<SpritePopupEffect>();
				// GeneralHit and CatSlash pop for 0.3 s with no travel; the others last 1.5 s and
				// travel 150 units.
				popup.PopupDuration = n == "GeneralHit" || n == "CatSlash" ? 0.3f : 1.5f;
				popup.PopupLength = n == "GeneralHit" || n == "CatSlash" ? 0 : 150;
				return go;
			});
		Proto("LifeAdded", () =>
		{
			GameObject go = Sprite("LifeAdded", 0, 0, 100, 100, -140, null, typeof(LifeAdded));
			Text("LifeAddedText", 0, -60, -141, go, "+1 Life");
			return go;
		});
		Proto("MessageBox", () =>
		{
			GameObject go = Sprite("MessageBox", 0, 0, 800, 360, -300, null);
			// MessageBox.Show looks up the child named "Text", so this name must stay as it is.
			Text("Text", 0, 0, -301, go, "");
			return go;
		});

		Proto("LikeMenu", () =>
		{
			GameObject go = Cover(Sprite("LikeMenu", 0, 0, 700, 420, -50, null));
			Sprite("Like", -150, -100, 200, 100, -51, go, typeof(LikeMenuLikeButton));
			Sprite("Unlike", 150, -100, 200, 100, -51, go, typeof(LikeMenuUnlikeButton));
			return go;
		});
		Proto("PlayModePurchaseMenu", () =>
		{
			GameObject go = Cover(Sprite("PlayModePurchaseMenu", 0, 0, 1000, 700, -50, null));
			Text("PurchaseMenuQuote", 0, 300, -51, go, "");
			Text("PurchaseMenuTitle", 0, 240, -51, go, "");
			Sprite("Screenshot", -220, 20, 400, 300, -51, go);
			Text("PurchaseMenuFeatures", 220, 60, -51, go, "");
			Text("PurchaseMenuPrice", 220, -60, -51, go, "");
			Sprite("PurchaseButton", 220, -220, 260, 100, -52, go, typeof(PurchaseButton));
			Sprite("PurchaseBundleButton", -220, -220, 260, 100, -52, go, typeof(PurchaseUltimateCatButton));
			return go;
		});

		Proto("Life", () => Sprite("Life", 0, 0, 64, 64, -10, null, typeof(OTAnimatingSprite)));
		Proto("Cat-Shadow", () =>
		{
			GameObject go = Sprite("Cat-Shadow", 0, 0, 500, 500, -30, null, typeof(CatShadow));
			go.GetComponent<CatShadow>().CatShadowFX = Fx("cat_shadow");
			return go;
		});
		Proto("KillSign", () =>
		{
			GameObject go = Sprite("KillSign", 0, 0, 200, 100, -150, null);
			Text("KillSignTitle", 0, 20, -151, go, "");
			Text("KillSignScore", 0, -20, -151, go, "x");
			return go;
		});
		Proto("PauseMenu", () =>
		{
			GameObject go = Cover(Sprite("PauseMenu", 0, 0, 1280, 960, -70, null, typeof(PauseMenu)));
			GameObject bg = Sprite("PauseBg", 0, 40, 500, 400, -71, go);
			Sprite("ResumeButton", 0, 80, 300, 100, -72, bg, typeof(ResumeButton));
			Sprite("ExitButton", 0, -60, 300, 100, -72, bg, typeof(ExitButton));
			return go;
		});
		Proto("GameOverCover", () =>
		{
			GameObject go = Cover(Sprite("GameOverCover", 0, 0, 1280, 960, -60, null, typeof(GameOverMenu)));
			GameObject menu = Sprite("GameOverMenu", 0, 0, 700, 560, -61, go);
			Text("Score", 0, 120, -62, menu, "");
			Sprite("HighscoreTag", 220, 200, 160, 80, -63, menu, typeof(HighscoreTag));
			Sprite("RetryButton", -150, -150, 240, 100, -62, menu, typeof(RetryButton));
			Sprite("ExitButton", 150, -150, 240, 100, -62, menu, typeof(ExitButton));
			return go;
		});

		Proto("Yellow-Mouse", () => Attacker("Yellow-Mouse", "Attacker", 100, 60, AttackerType.YellowMouse,
			typeof(YellowMouseAttack), typeof(YellowMouseEscape), typeof(YellowMouseDeathInAttack), typeof(YellowMouseDeathInEscape), typeof(AttackerBehaviour)));
		Proto("Green-Mouse", () => Attacker("Green-Mouse", "Attacker", 100, 60, AttackerType.GreenMouse,
			typeof(GreenMouseAttack), typeof(GreenMouseEscape), typeof(GreenMouseDeathInAttack), typeof(GreenMouseDeathInEscape), typeof(AttackerBehaviour)));
		Proto("Rat", () => Attacker("Rat", "Attacker", 140, 80, AttackerType.Rat,
			typeof(RatAttack), typeof(RatEscape), typeof(RatDeathInAttack), typeof(RatDeathInEscape), typeof(RatBehav)));
		Proto("Yellow-Mouse-Cup", () => Attacker("Yellow-Mouse-Cup", "AttackerCup", 110, 90, AttackerType.YellowMouseCup, Cup));
		Proto("Green-Mouse-Cup", () => Attacker("Green-Mouse-Cup", "AttackerCup", 110, 90, AttackerType.GreenMouseCup, Cup));
		Proto("RollingBlade", () =>
		{
			GameObject go = Attacker("RollingBlade", "Untagged", 90, 90, AttackerType.RollingBlade, typeof(RollingBladeAttack), typeof(RollingBladeBahaviour));
			go.GetComponent<RollingBladeBahaviour>().HitFX = Fx("blade_hit");
			Sprite("Shadow", 0, -40, 90, 30, 101, go);
			return go;
		});
	}

	/// <summary>
	/// Both cup prototypes share this behaviour list.
	/// </summary>
	static readonly Type[] Cup = { typeof(YellowMouseCupAttack), typeof(YellowMouseCupEscape), typeof(YellowMouseCupDeathInAttack), typeof(YellowMouseCupDeathInEscape), typeof(YellowMouseCup) };

	static GameObject Attacker(string name, string tag, float w, float h, AttackerType type, params Type[] behaviours)
	{
		// Cups are drawn at depth 90 and other attackers at depth 100; the animating sprite is
		// added first so it becomes the sprite component.
		GameObject go = Sprite(name, 0, 0, w, h, tag == "AttackerCup" ? 90 : 100, null, behaviours.Prepend(typeof(OTAnimatingSprite)).ToArray());
		go.tag = tag;
		// Every tagged attacker is collidable; RollingBlade, tagged "Untagged", is not.
		go.GetComponent<OTObject>().collidable = tag != "Untagged";
		// One of the listed behaviours has to be an AttackerBehaviour, or the next line throws.
		AttackerBehaviour a = go.GetComponent<AttackerBehaviour>();
		a.AttackerType = type;
		a.BodyImpactFX = Fx("mouse_hit1");
		a.SmashedFX = Fx("mouse_smashed");
		return go;
	}
}
