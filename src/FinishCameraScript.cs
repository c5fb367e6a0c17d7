using UnityEngine;

/// <summary>
/// Both callbacks are empty; this component currently does nothing.
/// </summary>
public class FinishCameraScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
