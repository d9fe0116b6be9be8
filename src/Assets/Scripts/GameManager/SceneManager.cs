/*
 * Runs one level. Awake initialises Game, and Start builds the scene, grid, path generator and
 * wave pattern repository. It hands these to the scoreboard and wave manager, applies the play
 * mode's background, tint, effects and music, then fades in. A fresh start spawns a cat shadow
 * whose finished animation sends the first wave, while a resumed start shows the pause menu and
 * sends a wave at once. Exit and Retry share EndLevel, wait out the fade, show an interstitial if
 * one was received, and load PlayMenu or Level.
 */
using System.Collections;
using System.Collections.Generic;
using AlveTo.Game;
using AlveTo.Game.MyLovelyCheese;
using AlveTo.Game.MyLovelyCheese.Pattern;
using UnityEngine;

public class SceneManager : MonoBehaviour
{
    ScoreBoard _Scoreboard;
    AttackWaveManager _WaveMan;

    /// <summary>
    /// Its PlayMode is read in its own Awake, and Unity runs Awake before any Start in the scene,
    /// so Init can read it.
    /// </summary>
    public PlayModeManager PlayModeManager;

    public float FadeOutDuration = 1.0f;
    public float FadeInDuration = 1.0f;

    void Awake ()
    {
        Game.Init ();
    }

    void Start ()
    {
        Init ();

        StartCoroutine (StartGame ());
    }

    private void Init ()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        AdsManager.HideAllBanners ();

        Vector2 sceneSize = new Vector2 (1280, 960);
        Rect sceneView = new Rect (0, 370, 1280, 807);

        AlveTo.Game.Scene scene = new AlveTo.Game.Scene (sceneSize, sceneView);

        PlayGrid playGrid = new PlayGrid (scene, 10, 20, 45, 150);
        PathGenerator pathGenerator = new PathGenerator (playGrid);
        AttackWavePatternRepository attackWavePatternRepository = new AttackWavePatternRepository (playGrid);

        _Scoreboard = GameObject.Find ("ScoreBoard").GetComponent<ScoreBoard> ();
        _Scoreboard.Scene = scene;

        _WaveMan = GameObject.Find ("WaveManager").GetComponent<AttackWaveManager> ();
        // The repository and the path generator share the same playGrid, so the patterns the wave
        // manager draws and the paths it generates use one grid.
        _WaveMan.SetGen (attackWavePatternRepository, pathGenerator);

        OTSprite Background = GameObject.Find ("Background").GetComponent<OTSprite> ();
        Background.image = (Texture) Resources.Load (PlayModeManager.PlayMode.Background);
        Background.size = new Vector2 (1280, 960);

        SerializableColor serializableTintColor = PlayModeManager.PlayMode.TintColor;
        Color tintColor = new Color (serializableTintColor.Red, serializableTintColor.Green,
            serializableTintColor.Blue, serializableTintColor.Alpha);

        // Matched on Title, and a title matching no case leaves Effect.PlayMode as it was.
        switch (PlayModeManager.PlayMode.Title)
        {
            case "Classic Cat":
                Effect.PlayMode = AlveTo.Game.MyLovelyCheese.PlayMode.ClassicCat;
                break;
            case "Kid Cat":
                Effect.PlayMode = AlveTo.Game.MyLovelyCheese.PlayMode.KidCat;
                break;
            case "Fun Cat":
                Effect.PlayMode = AlveTo.Game.MyLovelyCheese.PlayMode.FunCat;
                break;
            case "Dungeon Cat":
                Effect.PlayMode = AlveTo.Game.MyLovelyCheese.PlayMode.DungeonCat;
                break;
            case "Death Cat":
                Effect.PlayMode = AlveTo.Game.MyLovelyCheese.PlayMode.DeathCat;
                break;
            case "Hell Cat":
                Effect.PlayMode = AlveTo.Game.MyLovelyCheese.PlayMode.HellCat;
                break;
        }

        // Blood is switched off first, so it stays on only for the modes InitPlayMode enables it
        // for.
        Effect.IsBloodEnabled = false;
        InitPlayMode ();

        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen (string.Format ("[{0}] Level: {1}",
                StoreManagerSettings.Instance.AndroidTargetStore.ToString (),
                PlayModeManager.PlayMode.Name));
        }

        var cheesePieces = GameObject.FindGameObjectsWithTag ("Cheese-Piece");

        foreach (GameObject cheesePiece in cheesePieces)
        {
            cheesePiece.GetComponent<OTSprite> ().tintColor = tintColor;
        }
    }

    private void InitPlayMode ()
    {
        // Matched on Name, unlike the Title switch in Init; a name matching no case starts no
        // music and no weather effect.
        switch (PlayModeManager.PlayMode.Name)
        {
            case "Classic Cat":
                Game.Audio.Music.PlayLoop ("music_classiccat");
                break;
            case "DeathCat":
                Effect.RainHeavy ();
                Effect.IsBloodEnabled = true;
                Game.Audio.Music.PlayLoop ("music_deathcat");
                break;
            case "KidCat":
                Game.Audio.Music.PlayLoop ("music_kidcat");
                break;
            case "FunCat":
                Game.Audio.Music.PlayLoop ("music_funcat");
                break;
            case "HellCat":
                Effect.FireRain ();
                Effect.IsBloodEnabled = true;
                Game.Audio.Music.PlayLoop ("music_hellcat");
                break;
            case "DungeonCat":
                Effect.SkyRays ();
                Effect.IsBloodEnabled = false;
                Game.Audio.Music.PlayLoop ("music_dungeoncat");
                break;
        }
    }

    IEnumerator StartGame ()
    {
        // Requested at level start so an ad may be loaded by the time Exit or Retry checks
        // IsInterstitialReceived.
        AdsManager.RequestInterstitial ();

        OTEffect.FadeIn (FadeInDuration);
        yield return new WaitForSeconds (FadeInDuration);

        // True here means an earlier run set the flag below and never reached EndLevel, so play
        // resumes paused and skips the cat shadow intro.
        if (Settings.IsResumeFromPrematureExit)
        {
            PauseManager.Show ();
            _WaveMan.SendWave ();
        }
        else
        {
            OT.CreateSpriteAt ("Cat-Shadow", new Vector2 (0, -480)).GetComponent<CatShadow> ().OnAnimationFinished =
                OnCatShadowAnimationFinished;
        }

        // Set only after the fade-in and cleared only by EndLevel, so a run that ends any other
        // way resumes on the next launch.
        Settings.IsResumeFromPrematureExit = true;
    }

    private void ClearGameObjects ()
    {
        Destroy (GameObject.Find ("GPCNativeUnityManager"));
    }

    private void LoadPlayMenu ()
    {
        Application.LoadLevel ("PlayMenu");
    }

    private void LoadLevel ()
    {
        Application.LoadLevel ("Level");
    }

    void EndLevel ()
    {
        // WaitForSeconds counts scaled time, so resetting timeScale lets the exit and retry waits
        // finish even if time had been slowed or stopped.
        Time.timeScale = 1.0f;
        // Cleared so the next level starts fresh and the Settings getters return their defaults.
        Settings.IsResumeFromPrematureExit = false;
        ClearGameObjects ();
        Game.Audio.Music.FadeOut (FadeOutDuration);
        Game.Audio.Sound.FadeOut (FadeOutDuration);
        OTEffect.FadeOut (FadeOutDuration, false);
    }

    public void Exit ()
    {
        EndLevel ();

        StartCoroutine (ExitingLevel ());
    }

    IEnumerator ExitingLevel ()
    {
        // Waits the same FadeOutDuration that EndLevel passed to the fades, so the next scene
        // loads once the screen is dark.
        yield return new WaitForSeconds (FadeOutDuration);

        if (AdsManager.IsInterstitialReceived)
        {
            AdsManager.DismissInterstitial += OnDismissExitInterstitial;
            AdsManager.ShowInterstitial ();
        }
        else
        {
            LoadPlayMenu ();
        }
    }

    void OnDismissExitInterstitial (IAdNetwork network)
    {
        // Unsubscribing first stops this handler from firing again on a later interstitial and
        // loading the menu a second time.
        AdsManager.DismissInterstitial -= OnDismissExitInterstitial;

        LoadPlayMenu ();
    }

    public void Retry ()
    {
        EndLevel ();

        StartCoroutine (RetringLevel ());
    }

    IEnumerator RetringLevel ()
    {
        yield return new WaitForSeconds (FadeOutDuration);

        if (AdsManager.IsInterstitialReceived)
        {
            AdsManager.DismissInterstitial += OnDismissRetryInterstitial;
            AdsManager.ShowInterstitial ();
        }
        else
        {
            LoadLevel ();
        }
    }

    void OnDismissRetryInterstitial (IAdNetwork network)
    {
        AdsManager.DismissInterstitial -= OnDismissRetryInterstitial;

        LoadLevel ();
    }

    void OnCatShadowAnimationFinished ()
    {
        _WaveMan.SendWave ();
    }

    void Update ()
    {
        // GetKey is true on every frame the key is held, and PauseManager.Show ignores repeats
        // while its menu exists.
        if (Input.GetKey (KeyCode.Escape))
        {
            PauseManager.Show ();
        }
    }

    void OnApplicationFocus (bool state)
    {
        // False means the application lost focus, so the game pauses.
        if (!state)
        {
            PauseManager.Show ();
        }
    }
}
