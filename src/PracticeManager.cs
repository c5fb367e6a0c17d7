/*
 * Runs a practice round. Awake spawns the selected car, turns on one of four random maps, attaches
 * a ShotScript and freezes time until Resume starts play. FixedUpdate respawns the ball whenever
 * it is gone, and SpawnBall places it at the map's ball point and then pushes it. A ball-trigger
 * call to Animation starts a fade, and 1.5 s later DelayedInstantiate replaces the car and the
 * ball. With no shots left, the round ends with time frozen and the best score kept in
 * PlayerPrefs.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Advertisements;

	public class PracticeManager : MonoBehaviour
	{
		public GameObject player;
		private Rigidbody playerRigidbody;
		/// <summary>
		/// Cleared by Jump and set again only by JumpReset two seconds later, so jumps come at most
		/// once every two seconds.
		/// </summary>
		private bool isGrounded=true;
		public Transform[] ballTransform;
		public GameObject ballPrefab;
		public GameObject endPanel, tapToStartPanel, controlPanel, pausePanel, newBest, practicePanel, arrowcontrolPanel, tiltcontrolPanel, loadingPanel;
		public Text pausePanelTypeText, pausePanelScoreText;
		public Animator fadeAnim;
		public GameObject goalPanel;
		public Text goalPanelText;
		public int score;
		public ShotScript shotScript;
		public GameObject[] mapPrefabs;
		public Text shotsText, shotsRemainingText, scoreText, finalScoreText, bestScoreText;
		public string[] playerNames;
		public int playerCar;
		public GameObject[] playerCarsPrefab;
		public GameObject ball;
		public Transform spawnPos;
		private int randomizedMap;
		/// <summary>
		/// Seconds of charge counted between PreJump and Jump, later clamped to 1–2 as the jump
		/// strength.
		/// </summary>
		private float jumpCounter=0;
		private bool jump;

		public bool nitro;
		public bool animationisOn;

		private bool goal;

		private VehicleCamera vehicleCamera;
		private int currentCamera=1;
		/// <summary>
		/// Counted down by Shot; once it reaches zero, SpawnBall and Animation end the round
		/// instead of continuing.
		/// </summary>
		private int shotsLeft = 10;

		private bool[] slalomPassed = new bool[4];

		void Awake ()
		{
			AudioListener.volume = 0;
			playerCar = PlayerPrefs.GetInt("SelectedCar", 0);
			// MoneyEarned is reset on every load, so each round's total starts at zero.
			PlayerPrefs.SetInt("MoneyEarned", 0);
			GameObject car = Instantiate(playerCarsPrefab[playerCar], spawnPos.position, spawnPos.rotation);
			car.GetComponent<RCC_CarControllerV3>().canControl = true;
			// Finds the car by the MyCar tag rather than through the returned instance.
			player = GameObject.FindGameObjectWithTag("MyCar");
			playerRigidbody = player.GetComponent<Rigidbody>();
			vehicleCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponentInParent<VehicleCamera>();

			tapToStartPanel.SetActive(true);
			practicePanel.SetActive (true);

			// The upper bound 4 is excluded, giving maps 0–3; the index also selects the
			// ballTransform entry and the push in AddForceToBall.
			randomizedMap = Random.Range(0, 4);
			Debug.Log(randomizedMap);
			mapPrefabs[randomizedMap].SetActive(true);

			// Control 1, the default, keeps steering off the accelerometer; any other value turns
			// accelerometer steering on.
			if (PlayerPrefs.GetInt("Control", 1) == 1)
			{
				RCC_Settings.Instance.useAccelerometerForSteering = false;
			}
			else
			{
				RCC_Settings.Instance.useAccelerometerForSteering = true;
			}
			
			player.AddComponent<ShotScript>();
			shotScript = player.GetComponent<ShotScript>();
			// Time stays frozen until Resume sets timeScale back to 1.
			Time.timeScale = 0;
		}

		void FixedUpdate ()
		{
			// Unity's null check is also true for a destroyed ball, e.g. one removed by
			// NoobTrigger, so a replacement spawns on the next physics step.
			if(ball==null)
			{
				SpawnBall();
			}
		
			if (nitro)
			{
				Vector3 forward = player.transform.forward;
				// Adds 0.25 units/s of forward speed each physics step, e.g. 12.5 units/s per
				// second with a 0.02 s fixed step.
				playerRigidbody.velocity += forward * 0.25f;
			}
			
			if(jump)
			{
				// Inside FixedUpdate, Time.deltaTime is the fixed step, so this counts the time
				// spent charging.
				jumpCounter += Time.deltaTime;
			}
		}

		public void Jump()
		{
			jump = false;
			if (isGrounded )
			{
				Vector3 forward = ball.transform.position - player.transform.position;
				// A charge under one second still counts as 1; e.g. 1.5 s adds 7.5 units/s upward,
				// capped at 10 from 2 s on.
				jumpCounter = Mathf.Clamp(jumpCounter, 1, 2);
				playerRigidbody.velocity += Vector3.up * 5 * jumpCounter;
				isGrounded = false;
				Invoke("JumpReset", 2);
			}
			else
			{
				// A press while airborne only discards the charge.
				jumpCounter = 0;
			}
		}

		public void PreJump()
		{
			jump = true;
		}
    
		public void Nitro()
		{
			nitro = true;
		}

		public void NitroOff()
		{
			nitro = false;
		}

		public void Pause()
		{
			Time.timeScale = 0;
			AudioListener.volume = 0;
			controlPanel.SetActive(false);
			practicePanel.SetActive(false);
			pausePanel.SetActive(true);
			score = PlayerPrefs.GetInt("MoneyEarned");
			pausePanelTypeText.text = "Score";
			pausePanelScoreText.text = "$" + score.ToString();
		}

		public void Resume()
		{
			Time.timeScale = 1;
			if (PlayerPrefs.GetInt("Sound", 1) == 1)
			{
				AudioListener.volume = 1;
			}
			else
			{
				AudioListener.volume = 0;
			}

			if (PlayerPrefs.GetInt("Music", 1) == 1)
			{
				Camera.main.GetComponent<AudioSource>().mute = false;
			}
			else
			{
				Camera.main.GetComponent<AudioSource>().mute = true;
			}

			tapToStartPanel.SetActive(false);
			controlPanel.SetActive(true);
			pausePanel.SetActive(false);
		    practicePanel.SetActive(true);
		}
    
		void JumpReset()
		{
			isGrounded = true;
			jumpCounter = 0;
		}
    
		public void Shot()
		{
			// Never drops below zero; calls after the last shot change nothing.
			if(shotsLeft>0)
			{
				shotsLeft--;
				shotsRemainingText.text = shotsLeft.ToString();
			}
		}

		public void ScoreGained()
		{
			scoreText.text = score.ToString();
		}
    
		public void ChangeCamera()
		{ 
			// Starting from 1, presses set the distance to 2, then 4, then 6, and repeat.
			if(currentCamera==0)
			{
				vehicleCamera.distance = 6;
				vehicleCamera.height = 1.5f;
				currentCamera = 1;
			}
			else if(currentCamera==1)
			{
				vehicleCamera.distance = 2;
				vehicleCamera.height = 1.5f;
				currentCamera = 2;
			}
			else if(currentCamera==2)
			{
				vehicleCamera.distance = 4;
				vehicleCamera.height = 1.5f;
				currentCamera = 0;
			}
		}

		public void Animation()
		{
			// animationisOn blocks repeat calls until DelayedInstantiate clears it; the Invoke
			// delay runs on scaled time.
			if (!animationisOn && shotsLeft>0)
			{
				fadeAnim.SetTrigger("start");
				Invoke("DelayedInstantiate", 1.5f);
				animationisOn = true;
			}
			else if(shotsLeft<=0)
			{
				Time.timeScale = 0;
				AudioListener.volume = 0;
				endPanel.SetActive(true);
				score = PlayerPrefs.GetInt("MoneyEarned");
				finalScoreText.text = "$" + score.ToString();
				// The stored best is replaced only by a strictly higher score.
				if (PlayerPrefs.GetInt("BestPracticeScore", 0)<score)
				{
					PlayerPrefs.SetInt("BestPracticeScore", score);
					Debug.LogWarning("PRACTICE LEADERBOARD SCORE : /score/");
					bestScoreText.text = "$" + score.ToString();
				}
				else
				{
					bestScoreText.text = "$" + PlayerPrefs.GetInt("BestPracticeScore", 0).ToString();
				}
			}
		}
    
		public void DelayedInstantiate()
		{
			// Spawns a fresh car at spawnPos and a new ball; player is reassigned only after
			// SpawnBall, which does not read it.
			Destroy(player);
			GameObject car = Instantiate(playerCarsPrefab[playerCar], spawnPos.position, spawnPos.rotation);
			car.GetComponent<RCC_CarControllerV3>().canControl = true;
			playerRigidbody = car.GetComponent<Rigidbody>();
			animationisOn = false;
			SpawnBall();
			player = car;
			player.AddComponent<ShotScript>();
        }

		public void SpawnBall()
		{
			// A push still pending was meant for the ball being replaced.
			CancelInvoke("AddForceToBall");
			if (ball)
			{
				Destroy(ball);
			}

			if (shotsLeft > 0)
			{
				ball = Instantiate(ballPrefab, ballTransform[randomizedMap].position, Quaternion.identity);
				// Map 3's ball is pushed at once; the other maps push it after four seconds of
				// scaled time.
				if (randomizedMap == 3)
				{
					AddForceToBall();
				}
				else
				{
					Invoke("AddForceToBall", 4);
				}
			}
			else
			{
				Time.timeScale = 0;
				AudioListener.volume = 0;
				endPanel.SetActive(true);
				score = PlayerPrefs.GetInt("MoneyEarned");
				finalScoreText.text = "$" + score.ToString();
				if (PlayerPrefs.GetInt("BestPracticeScore", 0) < score)
				{
					PlayerPrefs.SetInt("BestPracticeScore", score);
					Debug.LogWarning("PRACTICE LEADERBOARD SCORE : /score/");
					bestScoreText.text = "$" + score.ToString();
				}
				else
				{
					bestScoreText.text = "$" + PlayerPrefs.GetInt("BestPracticeScore", 0).ToString();
				}
			}
		}

		void AddForceToBall()
		{
			// Map 0 leaves the ball at rest. Map 1 pushes it 120–179 backward and map 2 pushes it
			// 80 forward, both along this manager's axes. Map 3 uses the fixed world direction
			// (-1,0,1) times 40.
			if(randomizedMap == 0)
			{
			}
			else if(randomizedMap == 1)
			{
				int forwardValue = Random.Range(120, 180);
				ball.GetComponent<Rigidbody>().AddForce(-transform.forward * forwardValue);
			}
			else if(randomizedMap == 2)
			{
				ball.GetComponent<Rigidbody>().AddForce(transform.forward * 80);
			}
			else if(randomizedMap == 3)
			{
				ball.GetComponent<Rigidbody>().AddForce(new Vector3(-1, 0, 1) * 40);
			}
		}

		public void Restart()
		{
			loadingPanel.SetActive(true);
			// timeScale is global and survives scene loads, so it is reset to 1 before loading.
			Time.timeScale = 1;
			Ads.GetInstance().ShowInterstitialFirst();
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
		}

		public void BackToMenu()
		{
			loadingPanel.SetActive(true);
			Time.timeScale = 1;
			Ads.GetInstance().ShowInterstitialFirst();
			SceneManager.LoadScene("Menu");
		}
	}
