/*
 * On Start, if the ultimate-cat product has been bought at least once, this hides its buy tags,
 * disables and hides ads, and destroys this button's object.
 */
using UnityEngine;

public class UltimateCatPlayMode : OTButton 
{
	private void Start()
	{
		if(Unibiller.GetPurchaseCount("co.alveto.mlc.free.playmode.ultimatecat")> 0)
		{
			ClearBuyTag();
			AdsManager.Enabled = false;
			AdsManager.HideAllBanners();
			Destroy (GetComponent<OTSprite>().gameObject);
		}
	}

	void ClearBuyTag()
	{
		GameObject[] buyTags =  GameObject.FindGameObjectsWithTag ("BuyTag");
		foreach(GameObject buyTag in buyTags) 
		{
			// Only "BuyTag" objects whose names start with "UltimateCat-BuyTag" are hidden, and
			// other tagged objects stay visible.
			if(buyTag.name.StartsWith ("UltimateCat-BuyTag"))
			{ 
				buyTag.GetComponent<OTSprite>().visible = false; 
			}
		}
	}

	protected override void OnToched ()
	{
		base.OnToched ();
	}
}
