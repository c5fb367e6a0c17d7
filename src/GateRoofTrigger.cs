/*
 * Pushes the Ball-tagged object with an impulse once it stays in this trigger over five seconds;
 * leaving resets the timer.
 */
using UnityEngine;

public class GateRoofTrigger : MonoBehaviour {

	bool count;
	float time;

	// Update is called once per frame
	void Update () {

		if(count){
			time += Time.deltaTime;
			if(time > 5.0f){
				// Impulse is (10, 10, 0), applied to whichever object the tag lookup returns.
				GameObject.FindGameObjectWithTag("Ball").GetComponent<Rigidbody>().AddForce(new Vector3(1, 1, 0)*10, ForceMode.Impulse);
				time = 0;
				count = false;
			}
		}

	}

	void OnTriggerEnter(Collider target){
		if(target.tag == "Ball")
			count = true;
	}
	void OnTriggerExit(Collider target){
		if(target.tag == "Ball"){
			count = false;
			time = 0;
		}
	}

}
