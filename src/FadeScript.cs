/*
 * Runs one of two CanvasController actions, a goal reset or removing the cars, behind one shared
 * flag, so only one runs per two-second window.
 */
using UnityEngine;

public class FadeScript : MonoBehaviour {

	bool enabled = true;

	public void Reset () {
		if (enabled == true) {
			GameObject.Find ("CanvasController").GetComponent<CanvasController>().AfterGoalReset();
			enabled = false;
			// Both methods share this flag, so EndGame also does nothing until this delayed
			// re-enable fires.
			this.Invoke ("ResetEnable", 2.0f);
		}
	}

	public void EndGame () {
		if (enabled == true) {
			GameObject.Find ("CanvasController").GetComponent<CanvasController>().DestroyCars();
			enabled = false;
			this.Invoke ("ResetEnable", 2.0f);
		}
	}

	void ResetEnable ()
	{
		enabled = true;
	}
}
