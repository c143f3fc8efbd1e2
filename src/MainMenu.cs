/*
 * Loads the SinglePlayer, MultiPlayer or Glossario scene or quits, through public methods or the
 * keys A, S, D and V, and swaps between the menu and credits canvases. isCreditsOn records which
 * canvas is showing and blocks the keys while the credits are open.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {
    public Canvas creditsCanvas;
    public Canvas menuCanvas;
    /// <summary>
    /// Must match the canvases' starting state, because ToggleCredits flips both canvases from this
    /// flag instead of reading them.
    /// </summary>
    public bool isCreditsOn = false;

    private void Update() {
        KeyPress();
    }

    public void SinglePlayer() {
        SceneManager.LoadScene("SinglePlayer");
    }

    public void MultiPlayer() {
        SceneManager.LoadScene("MultiPlayer");
    }

    public void Glossario() {
        SceneManager.LoadScene("Glossario");
    }

    public void ToggleCredits() {
        if(isCreditsOn) {
            isCreditsOn = false;
            creditsCanvas.enabled = false;
            menuCanvas.enabled = true;
        }
        else if(!isCreditsOn) {
            isCreditsOn = true;
            menuCanvas.enabled = false;                
            creditsCanvas.enabled = true;
        }
    }

    public void Quit() {
        Application.Quit();
    }

    /// <summary>
    /// Runs every frame from Update; a key acts only while the credits are hidden, and if several
    /// keys go down in one frame, the first in A, S, D, V order wins.
    /// </summary>
    public void KeyPress() {
        if(Input.GetKeyDown(KeyCode.A) && !isCreditsOn) {
            SceneManager.LoadScene("SinglePlayer");
        } else if(Input.GetKeyDown(KeyCode.S) && !isCreditsOn) {
            SceneManager.LoadScene("MultiPlayer");
        } else if(Input.GetKeyDown(KeyCode.D) && !isCreditsOn) {
            SceneManager.LoadScene("Glossario");
        } else if(Input.GetKeyDown(KeyCode.V) && !isCreditsOn) {
            Application.Quit();
        }
    }
}
