/*
 * Copies a Unity Color into four plain float fields so it can be serialized.
 */
using UnityEngine;

[System.Serializable]
public class SerializableColor
{
	public float Red;
	public float Green;
	public float Blue;
	public float Alpha;

	public SerializableColor(Color color)
	{
		Red = color.r;
		Green = color.g;
		Blue = color.b;
		Alpha = color.a;
	}
}
