/// <summary>
/// Flips the global music flag on each touch and plays the matching "MusicON" or "MusicOFF"
/// animation. Start shows the current state, and switching music back on also restarts the current
/// track.
/// </summary>
public class MusicButton : OTButton
{
	private OTAnimatingSprite ButtonSprite;
	
	protected override void Awake ()
	{
		base.Awake ();
		ButtonSprite = (OTAnimatingSprite)Sprite;
	}

	void Start()
	{
		if(Game.Audio.Music.Enabled == true)
		{
			ButtonSprite.Play("MusicON");
		}
		else
		{
			ButtonSprite.Play("MusicOFF");
		}
	}
	
	protected override void OnToched ()
	{	
		base.OnToched ();

		if(Game.Audio.Music.Enabled == true)
		{
			Game.Audio.Music.Enabled = false;
			ButtonSprite.Play("MusicOFF");
		}
		else
		{
			Game.Audio.Music.Enabled = true;
			Game.Audio.Music.PlayCurrent();
			ButtonSprite.Play("MusicON");
		}
	}
}
