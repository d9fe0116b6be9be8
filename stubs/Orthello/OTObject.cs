// Stand-in for the Orthello 2D framework: OTObject and its sprites (rectangles with depth, input and collision handlers; animation and text).
using System;
using UnityEngine;

public class OTObject : MonoBehaviour
{
	public delegate void ObjectDelegate(OTObject owner);

	public ObjectDelegate onInput;
	public ObjectDelegate onCollision;
	public OTObject collisionObject;
	public Vector2 size;
	public float rotation;
	public int depth;
	public bool visible = true;
	public bool collidable;
	public bool registerInput;

	public Vector2 position
	{
		get { return transform.position; }
		set { transform.position = value; }
	}

	public OTObject Child(string name)
	{
		for (int i = 0; i < transform.childCount; i++)
			if (transform.GetChild(i).gameObject.name == name)
				return transform.GetChild(i).GetComponent<OTObject>();
		return null;
	}

	internal bool Holds(Vector2 p)
	{
		Vector2 c = position;
		return Math.Abs(p.x - c.x) <= size.x / 2 && Math.Abs(p.y - c.y) <= size.y / 2;
	}

	internal bool Overlaps(OTObject o)
	{
		Vector2 a = position, b = o.position;
		return Math.Abs(a.x - b.x) < (size.x + o.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + o.size.y) / 2;
	}
}

public class OTSprite : OTObject
{
	public Texture image;
	public Color tintColor = new Color(1, 1, 1);
	public float alpha = 1;
	public bool flipHorizontal;
}

public class OTAnimatingSprite : OTSprite
{
	public bool startAtRandomFrame;
	float onceLeft;

	public string animationName { get; private set; }
	public bool isPlaying { get; private set; }

	public void Play(string animationFrameset)
	{
		animationName = animationFrameset;
		isPlaying = true;
		onceLeft = 0;
	}

	public void PlayOnce(string animationFrameset)
	{
		Play(animationFrameset);
		// Stops after a fixed half second whatever the frameset, while Orthello's PlayOnce runs
		// the frameset's frames once and then stops.
		onceLeft = 0.5f;
		OT.Driver();
	}

	public void Pauze()
	{
		isPlaying = false;
	}

	internal void Animate(float dt)
	{
		if (isPlaying && onceLeft > 0 && (onceLeft -= dt) <= 0)
			isPlaying = false;
	}
}

public class OTTextSprite : OTSprite
{
	public string text = "";
}
