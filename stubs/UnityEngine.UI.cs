// Stand-in for Unity's UI package (UnityEngine.UI): the widgets the menu and practice scripts
// read and set. Nothing is drawn; the host's `show` command prints their state.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }

    /// <summary>Toggles in one group: turning one on turns the others off.</summary>
    public class ToggleGroup : MonoBehaviour
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();
    }

    public class Toggle : MonoBehaviour
    {
        private bool on;
        private ToggleGroup toggleGroup;
        public readonly List<Action<bool>> onValueChanged = new List<Action<bool>>();

        public ToggleGroup group
        {
            get => toggleGroup;
            set { toggleGroup = value; value.toggles.Add(this); }
        }

        /// <summary>Setting a new value fires the listeners with it, after the group's others are turned off.</summary>
        public bool isOn
        {
            get => on;
            set
            {
                if (value == on) return;
                if (value && toggleGroup != null)
                    foreach (Toggle other in toggleGroup.toggles)
                        if (other != this) other.isOn = false;
                on = value;
                onValueChanged.ForEach(listener => listener(value));
            }
        }
    }
}
