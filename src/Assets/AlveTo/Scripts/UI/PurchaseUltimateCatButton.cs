/*
 * On touch, opens the purchase menu with the play mode found on the object named "UltimateCat",
 * passing its settings and product id.
 */
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;

public class PurchaseUltimateCatButton : OTButton 
{
	private void Start()
	{
	}

	protected override void OnToched ()
	{ 
		base.OnToched ();

		PlayMode playMode = OT.ObjectByName ("UltimateCat").GetComponent<PlayMode> ();
		PlayModePurchaseMenu.Show(playMode.Settings, playMode.InAppProductId);
	}
}
