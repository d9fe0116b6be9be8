/*
 * Keeps one static like-menu sprite: Show creates it at the origin only while none is held, and
 * Close destroys its GameObject.
 */
using UnityEngine;

public class LikeMenu 
{
	private static OTSprite _Sprite;
	
	public static void Show()
	{
		if (_Sprite == null)
		{
			_Sprite = OT.CreateSpriteAt("LikeMenu", new Vector2(0f,0f));
		}
	}
	
	public static void Close()
	{
		if (_Sprite != null)
		{
			GameObject.Destroy(_Sprite.gameObject);
		}
	}	
}
