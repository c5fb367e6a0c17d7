using UnityEngine;

    /// <summary>
    /// Counts a practice shot on this car's first touch of the ball. Each attempt gets a fresh car
    /// with a fresh ShotScript, so later touches by the same car count nothing.
    /// </summary>
    public class ShotScript : MonoBehaviour
    {
		private PracticeManager manager;
		private bool shot;

		void Start ()
		{
			manager = GameObject.Find("PracticeManager").GetComponent<PracticeManager>();
		}

		void OnCollisionEnter(Collision target)
		{
			if (!shot && target.gameObject.tag == "Ball")
			{
				shot = true;
				manager.Shot();
			}
		}
    }
