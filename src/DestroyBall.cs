using UnityEngine;

/// <summary>
/// Both callbacks are empty, so attaching this changes nothing yet.
/// </summary>
public class DestroyBall : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
