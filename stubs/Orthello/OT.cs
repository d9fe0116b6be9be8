// Stand-in for the Orthello 2D framework: OT (prototypes, lookup, touch, and the hidden driver that ticks tweens, animations and collisions), OTView, OTSound, OTDebug.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class OT : MonoBehaviour
{
	static readonly Dictionary<string, Func<GameObject>> prototypes = new Dictionary<string, Func<GameObject>>();
	internal static readonly List<OTTween> tweens = new List<OTTween>();
	static HashSet<(OTObject, OTObject)> overlapping = new HashSet<(OTObject, OTObject)>();
	static OT driver;
	static OTObject touched;

	public static OTView view { get; } = new OTView();

	public static void RegisterPrototype(string name, Func<GameObject> build)
	{
		prototypes[name] = build;
	}

	public static OTSprite CreateSprite(string objectPrototype)
	{
		Driver();
		GameObject go = prototypes[objectPrototype]();
		go.name = objectPrototype;
		return go.GetComponent<OTSprite>();
	}

	public static OTSprite CreateSpriteAt(string objectPrototype, Vector2 position)
	{
		OTSprite sprite = CreateSprite(objectPrototype);
		sprite.position = position;
		return sprite;
	}

	public static OTObject ObjectByName(string name)
	{
		return All().FirstOrDefault(o => o.gameObject.name == name);
	}

	public static bool Touched(OTObject o)
	{
		return touched != null && (object)touched == o;
	}

	public static OTObject Tap(Vector2 worldPoint)
	{
		Engine.SetMousePosition(new Vector3(worldPoint.x + Screen.width / 2f, worldPoint.y + Screen.height / 2f, 0));
		OTObject hit = null;
		foreach (OTObject o in All())
			if (o.gameObject.activeInHierarchy && o.visible && (o.onInput != null || o.registerInput) && o.Holds(worldPoint) && (hit == null || o.depth <= hit.depth))
				hit = o;
		if (hit == null || hit.onInput == null)
			return hit;
		touched = hit;
		try { hit.onInput(hit); }
		catch (Exception e) { Engine.LogException(e); }
		finally { touched = null; }
		return hit;
	}

	public static OTObject Tap(OTObject o)
	{
		return Tap(o.position);
	}

	static List<OTObject> All()
	{
		return Engine.Objects.Where(g => g != null).Select(g => g.GetComponent<OTObject>()).Where(o => o != null).ToList();
	}

	internal static void Driver()
	{
		if (driver != null)
			return;
		GameObject go = new GameObject("OT");
		go.hideFlags = HideFlags.HideAndDontSave;
		DontDestroyOnLoad(go);
		driver = go.AddComponent<OT>();
		tweens.Clear();
		overlapping.Clear();
	}

	void Update()
	{
		float dt = Time.deltaTime;
		foreach (OTTween tween in tweens.ToArray())
			tween.Tick(dt);
		List<OTObject> live = All().Where(o => o.gameObject.activeInHierarchy).ToList();
		foreach (OTAnimatingSprite sprite in live.OfType<OTAnimatingSprite>())
			sprite.Animate(dt);
		var now = new HashSet<(OTObject, OTObject)>();
		foreach (OTObject o in live.Where(o => o.collidable && o.onCollision != null))
			foreach (OTObject other in live)
				if (other != o && other.collidable && o.Overlaps(other) && now.Add((o, other)) && !overlapping.Contains((o, other)) && o.onCollision != null)
				{
					o.collisionObject = other;
					o.onCollision(o);
				}
		overlapping = now;
	}
}

public class OTView
{
	/// <summary>
	/// Fixed at 1280 by 960 here, whereas Orthello's view takes this resolution from its own
	/// settings.
	/// </summary>
	public Vector2 pixelPerfectResolution { get; } = new Vector2(1280, 960);
}

public class OTSound
{
	/// <summary>
	/// Only writes the sound name to the engine log, while Orthello's OTSound plays the named clip.
	/// </summary>
	public OTSound(string soundName)
	{
		Engine.Write("Sound: " + soundName);
	}
}

public class OTDebug
{
	public static void Message(string text)
	{
		Engine.Write(text);
	}
}
