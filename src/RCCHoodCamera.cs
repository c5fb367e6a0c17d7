using UnityEngine;

    /// <summary>
    /// An empty component whose Start and Update do nothing.
    /// </summary>
    public class RCCHoodCamera : MonoBehaviour
    {

    	private void Start() {

    	}


    	private void Update() {

    	}

    }
