/*
 * Opens the studio's Facebook page in the device browser when touched.
 */
using UnityEngine;

public class FacebookButton : OTButton {
	protected override void OnToched() {
		base.OnToched();
		Application.OpenURL("https://www.facebook.com/alvetostudio");
	}

	private void OnInitCompleted() {
	}
	
	private void OnHideUnity(bool state) {
	}

}
