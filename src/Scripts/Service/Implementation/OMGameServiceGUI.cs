/*
 * Draws a small panel showing the active game service's name and an Init button that starts
 * authentication.
 */
using UnityEngine;

public class OMGameServiceGUI : MonoBehaviour {

	void Start () {
	
	}
	
	void OnGUI () {
        GUILayout.BeginArea(new Rect(100, 100, 200, 500));
        GUILayout.BeginVertical();
        // OnGUI can run several times per frame, but Instance returns the cached service after the
        // first successful lookup.
        GUILayout.Label(OMGameService.Instance().Name);
        if (GUILayout.Button("Init"))
        {
            OMGameService.Instance().Authenticate();
        }
        GUILayout.EndVertical();
        GUILayout.EndArea();
	}
}
