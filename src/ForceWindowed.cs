/*
 * Saves Unity's screen-setting keys on quit, so the next launch opens windowed at 1600×900.
 */
using UnityEngine;

public class ForceWindowed : MonoBehaviour
{
    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("Screenmanager Resolution Width", 1600);
        PlayerPrefs.SetInt("Screenmanager Resolution Height", 900);
        PlayerPrefs.SetInt("Screenmanager Is Fullscreen mode", 0);
    }
}
