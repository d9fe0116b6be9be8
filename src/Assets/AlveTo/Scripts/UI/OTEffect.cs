/*
 * Fades the screen by spawning a FadeCover sprite sized to the view's pixel-perfect resolution and
 * tweening its alpha. FadeOut goes from 0 up to alpha, while FadeIn goes from alpha down to 0 and
 * then destroys the cover. When a tween ends, the matching static event fires with the cover.
 * Subscribers stay attached until they remove themselves, as OTMenuManager does.
 */
using UnityEngine;

public static class OTEffect
{
	public delegate void FadeHandler(OTSprite sprite);
	public static event FadeHandler FinishFadeOut;
	public static event FadeHandler FinishFadeIn;

	public static void FadeOut(float duration, bool destroyCover)
	{
		// The default fade reaches full opacity at depth -100, the same depth the FadeCover
		// prototype is built with.
		FadeOut(duration, destroyCover, 1f, -100);
	}

	public static void FadeOut(float duration, bool destroyCover, float alpha, int depth)
	{
		OTSprite cover = CreateCover(depth);
		new OTTween(cover, duration).Tween("alpha", 0f, alpha).onTweenFinish = tween =>
		{
			// With destroyCover false, the cover stays on screen at its final alpha after the
			// fade.
			if(destroyCover)
				Object.Destroy(cover.gameObject);
			if(FinishFadeOut != null)
				FinishFadeOut(cover);
		};
	}

	public static void FadeIn(float duration)
	{
		FadeIn(duration, 1f, -100);
	}

	public static void FadeIn(float duration, float alpha, int depth)
	{
		OTSprite cover = CreateCover(depth);
		new OTTween(cover, duration).Tween("alpha", alpha, 0f).onTweenFinish = tween =>
		{
			Object.Destroy(cover.gameObject);
			if(FinishFadeIn != null)
				FinishFadeIn(cover);
		};
	}

	static OTSprite CreateCover(int depth)
	{
		OTSprite cover = OT.CreateSpriteAt("FadeCover", new Vector2(0, 0));
		cover.size = OT.view.pixelPerfectResolution;
		cover.depth = depth;
		return cover;
	}
}
