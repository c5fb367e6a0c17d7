using UnityEngine;


	public class PlatformDefines : MonoBehaviour
	{
		public string packageName;
		public string publisherName;

		// Use this for initialization
		void Start ()
        {

#if UNITY_ANDROID
			Debug.Log("Android");
#elif UNITY_IPHONE || UNITY_IOS
			Debug.Log("IOS");
#else
			Debug.Log("Platform not defined");
#endif
		}

		public void MoreGames()
		{

#if UNITY_ANDROID
			Debug.Log("Android");
			Application.OpenURL("market://search?q=pub:" + publisherName);
#elif UNITY_IPHONE || UNITY_IOS
			Debug.Log("IOS");
			Application.OpenURL("itms-apps://itunes.apple.com/developer/" + publisherName);
#else
			Debug.Log("Platform not defined");
#endif

		}

		public void RateUs()
		{
#if UNITY_ANDROID
			Debug.Log("Android");
			Application.OpenURL("market://details?id=" + packageName);
			PlayerPrefs.SetInt("Rated", 1);
			GetComponent<MenuManager>().SwitchStatus(12);
#elif UNITY_IPHONE || UNITY_IOS
			Debug.Log("IOS");
			Application.OpenURL("itms-apps://itunes.apple.com/app/" + packageName);
			PlayerPrefs.SetInt("Rated", 1);
			GetComponent<MenuManager>().SwitchStatus(12);
#else
			Debug.Log("Platform not defined");
#endif

		}
	}
