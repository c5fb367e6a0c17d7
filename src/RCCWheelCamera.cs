using UnityEngine;

    /// <summary>
    /// An empty component with no fields or methods; attaching it adds no behaviour.
    /// </summary>
    public class RCCWheelCamera : MonoBehaviour
    {

    }
