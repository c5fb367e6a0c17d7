using UnityEngine;

public class FollowBallArrow : MonoBehaviour {
	GameObject ball;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (ball != null) {
			Vector3 direction = ball.transform.position - transform.position;
			Quaternion toRotation = Quaternion.LookRotation(direction);
			// At 60 fps the factor is about 0.083, closing roughly 8% of the angle each frame.
			transform.rotation = Quaternion.Lerp(transform.rotation, toRotation,  Time.deltaTime * 5f);
		} else {
			ball = GameObject.FindGameObjectWithTag("Ball");
		}
	}
}
