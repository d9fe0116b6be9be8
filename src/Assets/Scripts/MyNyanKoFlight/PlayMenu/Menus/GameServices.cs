/*
 * Logs whether the game service reports ready or not ready, listening only while this component is
 * enabled.
 */
using UnityEngine;

public class GameServices : MonoBehaviour {
	/// <summary>
	/// Handlers are attached on enable and removed on disable. The singleton's events then never
	/// hold this component after it is turned off.
	/// </summary>
	private void OnEnable() {
		OMGameService.Instance().ServiceReady	+= OnServiceReady;
		OMGameService.Instance().ServiceNotReady	+= OnServiceNotReady;
	}
	
	private void OnDisable() {
		OMGameService.Instance().ServiceReady	-= OnServiceReady;
		OMGameService.Instance().ServiceNotReady	-= OnServiceNotReady;
	}
	
	private void Start() {
	}
	
	private void OnServiceReady() {
		OTDebug.Message("Ready");
	}
	
	private void OnServiceNotReady(string error) {
		OTDebug.Message("Not Ready");
	}
}
