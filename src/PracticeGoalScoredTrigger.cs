/*
 * Scores a practice goal when a Ball-tagged collider enters. It stops the ball, flashes the net
 * material red and white, shows a floating "$500" HUD text, and plays the attached sound. It also
 * adds 500 to the MoneyEarned preference and shows the new total in the practice manager's score
 * text.
 */
using UnityEngine;
using System.Collections;

    public class PracticeGoalScoredTrigger: MonoBehaviour
    {
		public Material net;
		private bl_HUDText HUDRoot;
		private PracticeManager practice;

		void Start ()
		{
			net.color = Color.white;
			HUDRoot = bl_UHTUtils.GetHUDText;
			practice = GameObject.Find("PracticeManager").GetComponent<PracticeManager>();
		}

		void OnTriggerEnter(Collider target)
		{
			if (target.gameObject.tag == "Ball")
			{
				target.GetComponent<Rigidbody>().velocity = Vector3.zero;
				StartCoroutine(Goal());
				HUDTextInfo info = new HUDTextInfo(transform, string.Format("${0}", 500.ToString()));
				info.Size = Random.Range(15, 20);
				info.Color = Color.green;
				info.VerticalPositionOffset = 3;
				HUDRoot.NewText(info);
				GetComponent<AudioSource>().Play();
				PlayerPrefs.SetInt("MoneyEarned", PlayerPrefs.GetInt("MoneyEarned", 0) + 500);
				practice.scoreText.text = "$" + PlayerPrefs.GetInt("MoneyEarned", 0).ToString();
			}
		}

		IEnumerator Goal()
		{
			// Six red-then-white cycles of 0.2 s each flash the net for about 1.2 s of scaled
			// time, ending on white.
			for (int i = 0; i < 6; i++)
			{
				net.color = Color.red;
				yield return new WaitForSeconds(0.1f);
				net.color = Color.white;
				yield return new WaitForSeconds(0.1f);
			}
		}
    }
