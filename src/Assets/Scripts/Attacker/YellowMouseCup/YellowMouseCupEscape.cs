using UnityEngine;

public class YellowMouseCupEscape : EscapeBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
