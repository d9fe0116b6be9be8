/*
 * Drives every AudioSource on this object and its children as a group, with an on/off switch kept
 * in PlayerPrefs. Awake builds the preference key, gathers the sources and restores the switch, so
 * it must run before any other call. While the switch is off, play, pause and stop calls return at
 * once, but PlayLoop(name) still records the name that PlayCurrent replays later.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
    AudioSource[] AudioSources;
    string PlayerPrefsKey;
    string _CurrentAudioSource;


    [SerializeField]
    private bool _Enabled;
    [ExecuteInEditMode, Range(0, 1), SerializeField]
    private float _Volume = 1f;
    public bool SaveInPlayerPrefs = true;
    /// <summary>
    /// The key is the object's tag plus "Key", so a tag of Music gives MusicKey, and objects
    /// sharing a tag share one stored switch.
    /// </summary>
    void InitPlayerPrefKey()
    {
        System.Text.StringBuilder str = new System.Text.StringBuilder();
        str.Append(this.tag);
        str.Append("Key");
        PlayerPrefsKey = str.ToString();
    }

    void Awake()
    {
        InitPlayerPrefKey();
        AudioSources = GetComponentsInChildren<AudioSource>();
        // A stored nonzero int means on. With nothing stored, the switch starts on, and the setter
        // writes that value back when SaveInPlayerPrefs is set.
        if (PlayerPrefs.HasKey(PlayerPrefsKey))
            this.Enabled = System.Convert.ToBoolean(PlayerPrefs.GetInt(PlayerPrefsKey));
        else
            this.Enabled = true;
    }

	void Start () {
	
	}

    void OnDisable()
    {
        this.Stop();
    }

    public void Play()
    {
        if (!Enabled)
            return;
        foreach (AudioSource source in AudioSources)
        {
            source.Play();
        }
    }

    public void PlayLoop()
    {
        if (!Enabled)
            return;
        foreach (AudioSource source in AudioSources)
        {
            source.loop = true;
            source.Play();
        }
    }

    public void PlayCurrent()
    {
        this.PlayLoop(_CurrentAudioSource);
    }

    public void PlayLoop(string name)
    {
        this._CurrentAudioSource = name;
        if (!Enabled)
            return;
        foreach (AudioSource source in AudioSources)
        {
            if (source.name == name)
            {
                source.loop = true;
                source.Play();
            }
        }
    }



    public void Pause()
    {
        if (!Enabled)
            return;
        foreach (AudioSource source in AudioSources)
        {
            source.Pause();
        }
    }

    public void Stop()
    {
        if (!Enabled)
            return;
        foreach (AudioSource source in AudioSources)
        {
            source.Stop();
        }
    }

    public float Volume {
        get {
            return _Volume;
        }
        set {
            // Values outside 0 to 1 are dropped, not clamped, and leave every source unchanged.
            if (value < 0 || value > 1 )
                return;
            _Volume = value;
            foreach (AudioSource source in AudioSources)
            {
                source.volume = _Volume;
            }
        }
    }

    public bool Enabled {
        get {
            return _Enabled;
        }
        set {
            _Enabled = value;
            if (SaveInPlayerPrefs)
                PlayerPrefs.SetInt(PlayerPrefsKey, System.Convert.ToInt32(value));
            foreach (AudioSource source in AudioSources)
            {
                if(source != null)
                    source.enabled = value;
            }
        }
    }

    /// <summary>
    /// Ignores the switch and tweens each source's volume linearly to 0 over duration; the stored
    /// Volume keeps its old value.
    /// </summary>
    public void FadeOut(float duration)
    {
        foreach (AudioSource source in AudioSources)
        {
            OTTween tween = new OTTween(source, duration, OTEasing.Linear);
            tween.Tween("volume", 0);
        }
    }
}
