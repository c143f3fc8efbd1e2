/*
 * Counts the player's time in timer and shows it in whole seconds in timerText until winner is set.
 * Controls adds penalty time to timer, colours timerText and sets winner when the game ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour {
    public float timer;
    public Text timerText;
    public bool winner;

    private void Update() {
        if(!winner) {
            timer += Time.deltaTime;
            timerText.text = ((int)timer).ToString();
        }
    }
}
