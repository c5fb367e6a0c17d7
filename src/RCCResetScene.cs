using UnityEngine.SceneManagement;
using UnityEngine;

    public class RCCResetScene : MonoBehaviour
    {

        /// <summary>
        /// Reloads the active scene by its build index each time the R key is released.
        /// </summary>
        private void Update() {

            if (Input.GetKeyUp(KeyCode.R)) {
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
            }

        }

    }
