using UnityEngine;
using AlveTo.Game.MyLovelyCheese;

public class DebugManager : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        // Set in Awake so the debugger is in place before any Start runs.
        OMDebug.Debugger = new OTDebugImpl();
	}
}
