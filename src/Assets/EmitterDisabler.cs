using UnityEngine;

public class EmitterDisabler : MonoBehaviour {
	// Use this for initialization
	public void Start () {
		// Turns off automatic emission as soon as the object starts.
		particleEmitter.emit=false;
	}
}
