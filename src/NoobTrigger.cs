/*
 * On a Ball-tagged entry, calls the practice manager's Animation and destroys that ball one second
 * later.
 */
using UnityEngine;

    public class NoobTrigger : MonoBehaviour
    {
		private PracticeManager manager;

		void Start ()
		{
			manager = GameObject.Find("PracticeManager").GetComponent<PracticeManager>();
		}

		void OnTriggerEnter(Collider target)
		{
			if (target.tag == "Ball")
			{
				manager.Animation();
				Destroy(target.gameObject, 1);
			}
		}
    }
