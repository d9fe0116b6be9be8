/*
 * Animates a popup that fades its sprites out over one second and slides upward over Duration
 * seconds, then destroys itself.
 */
using UnityEngine;

public class LifeAdded : MonoBehaviour {

    private OTSprite _Sprite;
    public float Duration = 2.5F;
	// Use this for initialization
	void Start () {
	
        _Sprite = GetComponent<OTSprite>();
        // GetComponentsInChildren also returns the root's own sprite, so the root fades along with
        // its children.
        OTSprite[] sprites = _Sprite.GetComponentsInChildren<OTSprite>();

        foreach (OTSprite s in sprites) {
            new OTTween(s, 1).Tween("alpha", 0, 1);
        }
		
		
        // The slide jumps to 150 units above the current position and ends 200 units higher, at
        // +350.
        Vector2 StartPos = new Vector2(_Sprite.position.x, _Sprite.position.y + 150);
        Vector2 EndPos = new Vector2(_Sprite.position.x, _Sprite.position.y + 350);

        OTTween tween;
        tween = new OTTween(_Sprite, Duration, OTEasing.Linear);
        tween.onTweenFinish = Finished;
        tween.Tween("position", StartPos, EndPos, OTEasing.Linear);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void Finished(OTTween tween) {
        Destroy(_Sprite.gameObject);
    }
}
