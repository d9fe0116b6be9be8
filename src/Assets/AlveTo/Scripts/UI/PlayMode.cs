/*
 * A play-mode button. On touch it plays the click sound. A free mode, or one whose product has
 * been bought, loads Level; otherwise the purchase menu opens.
 */
using UnityEngine;
using AlveTo.Game;
using AlveTo.Game.MyLovelyCheese;

public class PlayMode : OTButton
{
	public PlayModeSettings Settings;
	public string InAppProductId;

	protected override void OnToched()
	{
		base.OnToched();

		if(string.IsNullOrEmpty(InAppProductId) || Unibiller.GetPurchaseCount(InAppProductId) > 0)
		{
			// The settings are written before loading because Level reads this file to learn which
			// mode to play.
			ObjectSerializer<PlayModeSettings>.Serialize(Settings, FilePath.CurrentPlayMode);
			Application.LoadLevel("Level");
		}
		else
			PlayModePurchaseMenu.Show(Settings, InAppProductId);
	}
}
