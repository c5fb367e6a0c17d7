using UnityEngine;

/// <summary>
/// Match scene resets that FadeScript calls from the fade's animation events: after a goal the
/// ball and the cars go back to their spots at rest, and at the end of the match the cars go.
/// </summary>
public class CanvasController : MonoBehaviour {

	public GameObject ball;
	public Transform ballSpawn;
	public GameObject[] cars;
	public Transform[] carSpawns;

	public void AfterGoalReset () {
		ball.transform.position = ballSpawn.position;
		ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
		for (int i = 0; i < cars.Length; i++) {
			cars[i].transform.position = carSpawns[i].position;
			cars[i].transform.rotation = carSpawns[i].rotation;
			cars[i].GetComponent<Rigidbody>().velocity = Vector3.zero;
		}
	}

	public void DestroyCars () {
		foreach (GameObject car in cars) {
			Destroy(car);
		}
	}
}
