/*
 * Stretches its sprite to the full pixel-perfect screen height while keeping its width.
 */
using UnityEngine;

/// <summary>
/// Runs in the editor as well, so the stretch is visible while editing the scene.
/// </summary>
[ExecuteInEditMode]
public class FadeEffect : MonoBehaviour {
	private void Start() {
		OTSprite _Sprite = GetComponent<OTSprite>();
		_Sprite.transform.localScale = new Vector3(_Sprite.size.x, OT.view.pixelPerfectResolution.y, 0);
	}
}
