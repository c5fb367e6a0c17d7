/*
 * Pushes a menu ball with forces applied at a given point, and shows its two trails only while it
 * moves faster than 10 units per second. Start must fetch this object's Rigidbody, AudioSource and
 * SphereCollider before either shot method is called.
 */
using UnityEngine;

    public class MenuShooting : MonoBehaviour
    {
		private Rigidbody myRigidbody;
		public TrailRenderer[] trail;
		private SphereCollider colliderBall;
		public PhysicMaterial ballmat;
		private AudioSource audioS;

		// Use this for initialization
		void Start ()
		{
			myRigidbody = GetComponent<Rigidbody>();
			audioS = GetComponent<AudioSource>();
			colliderBall = GetComponent<SphereCollider>();
		}

		void Update()
		{
			if (myRigidbody.velocity.magnitude > 10)
			{
				trail[0].enabled = true;
				trail[1].enabled = true;
			}
			else
			{
				trail[0].enabled = false;
				trail[1].enabled = false;
				// Clearing drops the stored trail points, so a trail starts fresh once the speed
				// rises again.
				trail[0].Clear();
				trail[1].Clear();
			}
		}

		public void ShotRandomDirection(Vector3 inputPos)
		{
			// Integer ranges exclude the maximum: forward 20–49, scaled by 5 to 100–245; up 10–19;
			// sideways -25–34.
			int forwardValue = Random.Range(20, 50);
			int upValue = Random.Range(10, 20);
			int rightValue = Random.Range(-25, 35);
			Vector3 forwardForce = transform.forward * forwardValue * 5;
			Vector3 upForce = transform.up * upValue;
			Vector3 rightForce = transform.right * rightValue;
			myRigidbody.AddForceAtPosition(forwardForce, inputPos);
			myRigidbody.AddForceAtPosition(upForce, inputPos);
			myRigidbody.AddForceAtPosition(rightForce, inputPos);
			colliderBall.material = ballmat;
		}

		public void ShotNormalDirection(Vector3 inputPos)
		{
			Vector3 direction = transform.position - inputPos;
			// Averages the away-from-hit vector with twice forward, e.g. away (3,0,0) and forward
			// (0,0,1) give (1,0,0.67).
			direction = (direction + transform.forward * 2) / 3;
			myRigidbody.AddForceAtPosition(direction * 8, inputPos, ForceMode.Impulse);
			colliderBall.material = ballmat;
			audioS.Play();
		}
    }
