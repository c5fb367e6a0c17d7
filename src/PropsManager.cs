/*
 * Holds two inspector-assigned prop arrays, front and top, with no behaviour.
 */
using UnityEngine;

    public class PropsManager : MonoBehaviour
    {
	    public GameObject[] propsFront;
		public GameObject[] propsTop;
    }
