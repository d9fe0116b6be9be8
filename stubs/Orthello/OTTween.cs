// Stand-in for the Orthello 2D framework: OTTween (members of a target tweened by name on scaled frame time) and the OTEasing functions.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class OTEase
{
	readonly Func<float, float> ease;

	internal OTEase(Func<float, float> ease)
	{
		this.ease = ease;
	}

	internal float Ease(float t)
	{
		return ease(t);
	}
}

public class OTEasing
{
	public static OTEase Linear = new OTEase(t => t);
	public static OTEase ExpoIn = new OTEase(t => t <= 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1)));
	public static OTEase CircIn = new OTEase(t => 1 - (float)Math.Sqrt(1 - t * t));
}

public class OTTween
{
	public delegate void TweenDelegate(OTTween tween);

	class Var
	{
		public MemberInfo member;
		public object from, to;
		public OTEase easing;
	}

	public TweenDelegate onTweenFinish;
	readonly List<Var> vars = new List<Var>();
	readonly float duration;
	readonly OTEase easing;
	float wait, time;
	bool paused, started;

	public object target { get; private set; }
	public bool isRunning { get; private set; }

	public OTTween(object target, float duration) : this(target, duration, OTEasing.Linear)
	{
	}

	public OTTween(object target, float duration, OTEase easing)
	{
		this.target = target;
		this.duration = duration;
		this.easing = easing;
		isRunning = true;
		OT.Driver();
		OT.tweens.Add(this);
	}

	public OTTween Tween(string var, object toValue)
	{
		return Tween(var, null, toValue, easing);
	}

	public OTTween Tween(string var, object toValue, OTEase easing)
	{
		return Tween(var, null, toValue, easing);
	}

	public OTTween Tween(string var, object fromValue, object toValue)
	{
		return Tween(var, fromValue, toValue, easing);
	}

	public OTTween Tween(string var, object fromValue, object toValue, OTEase easing)
	{
		Type type = target.GetType();
		Var v = new Var { member = (MemberInfo)type.GetProperty(var) ?? type.GetField(var), easing = easing };
		v.to = As(toValue, v.member);
		if (fromValue != null)
			Set(v.member, v.from = As(fromValue, v.member));
		vars.Add(v);
		return this;
	}

	public OTTween Wait(float waitTime)
	{
		wait = waitTime;
		return this;
	}

	public void Pauze()
	{
		paused = true;
	}

	public void Resume()
	{
		paused = false;
	}

	public void Stop()
	{
		isRunning = false;
		OT.tweens.Remove(this);
	}

	internal void Tick(float dt)
	{
		if (!isRunning || paused)
			return;
		if (target is UnityEngine.Object o && o == null)
		{
			Stop();
			return;
		}
		time += dt;
		if (time < wait)
			return;
		if (!started)
		{
			started = true;
			foreach (Var v in vars)
				v.from = v.from ?? Get(v.member) ?? v.to;
		}
		float t = duration > 0 ? Math.Min((time - wait) / duration, 1) : 1;
		foreach (Var v in vars)
			Set(v.member, As(Lerp(v.from, v.to, v.easing.Ease(t)), v.member));
		if (t < 1)
			return;
		Stop();
		if (onTweenFinish != null)
			onTweenFinish(this);
	}

	/// <summary>
	/// Only Vector2 and values convertible to float are interpolated, whereas Orthello's OTTween
	/// also tweens other types such as colors and Vector3.
	/// </summary>
	static object Lerp(object a, object b, float e)
	{
		if (a is Vector2 v && b is Vector2 w)
			return new Vector2(v.x + (w.x - v.x) * e, v.y + (w.y - v.y) * e);
		float x = Convert.ToSingle(a), y = Convert.ToSingle(b);
		return x + (y - x) * e;
	}

	static object As(object value, MemberInfo m)
	{
		Type type = m is PropertyInfo p ? p.PropertyType : ((FieldInfo)m).FieldType;
		if (type == typeof(Vector2))
			return value is Vector3 v ? (Vector2)v : value;
		return Convert.ChangeType(value, type);
	}

	object Get(MemberInfo m)
	{
		if (m is PropertyInfo p)
			return p.CanRead ? p.GetValue(target) : null;
		return ((FieldInfo)m).GetValue(target);
	}

	void Set(MemberInfo m, object value)
	{
		if (m is PropertyInfo p)
			p.SetValue(target, value);
		else
			((FieldInfo)m).SetValue(target, value);
	}
}
