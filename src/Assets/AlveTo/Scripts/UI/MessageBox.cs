/*
 * Spawns the MessageBox prototype at the centre, writes the message into its child named Text, and
 * destroys the box on its next input; the assignment replaces any earlier onInput handlers.
 */
using UnityEngine;

public static class MessageBox
{
	public static void Show(string message)
	{
		OTDebug.Message("Message: " + message);
		OTSprite box = OT.CreateSpriteAt("MessageBox", new Vector2(0, 0));
		(box.Child("Text") as OTTextSprite).text = message;
		box.onInput = owner => Object.Destroy(box.gameObject);
	}
}
