/*
 * Starts buying the product held by the open purchase menu when touched.
 */
using UnityEngine;
using AlveTo.Game.MyLovelyCheese;


public class PurchaseButton : OTButton
{
	protected override void OnToched ()
	{
		base.OnToched ();
		PlayModePurchaseMenu.Purchase();
	}
}
