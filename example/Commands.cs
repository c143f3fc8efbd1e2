/*
 * Does the engine's part for the game's scripts: loads a scene, runs its frames (Start once, then
 * Update on every enabled MonoBehaviour of an active object, then the playing clips move on a frame)
 * and feeds them the typed keys. Each command line runs some frames and prints one status line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class Commands {
    const float FrameTime = 0.1f;
    const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    readonly TextWriter output;
    readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
    public string scene;

    public Commands(TextWriter output) {
        this.output = output;
        Application.quitRequested = false;
        Load("MainMenu");
    }

    public void Run(TextReader input) {
        string line;
        while((line = input.ReadLine()) != null) {
            if(!Run(line)) {
                return;
            }
        }
        Quit();
    }

    /// <summary>
    /// Runs one command and answers false once the game has quit.
    /// </summary>
    public bool Run(string line) {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if(words.Length == 1 && words[0].Length == 1 && char.IsLetterOrDigit(words[0][0])) {
            string key = words[0].ToLowerInvariant();
            if(Frame(key, null)) {
                return Quit();
            }
            if(Frame(null, key)) {
                return Quit();
            }
        }
        else if(words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
            for(int i = 0; i < Math.Round(seconds / FrameTime); i++) {
                if(Frame(null, null)) {
                    return Quit();
                }
            }
        }
        else if(words.Length == 2 && words[0] == "click" && Click(words[1])) {
            if(Frame(null, null)) {
                return Quit();
            }
        }
        else {
            output.WriteLine("Not a known command: " + line);
            return true;
        }
        output.WriteLine(Scenes.Status(scene));
        return true;
    }

    /// <summary>
    /// Presses the button whose public method has this name, on a live component of the scene.
    /// </summary>
    bool Click(string method) {
        StartNew();
        foreach(Component component in LiveComponents()) {
            MethodInfo onClick = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
            if(onClick != null) {
                onClick.Invoke(component, null);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// One frame of the engine; answers true when the game asked to quit.
    /// </summary>
    bool Frame(string keyDown, string keyUp) {
        Input.keyDown = keyDown;
        Input.keyUp = keyUp;
        Time.deltaTime = FrameTime;
        List<MonoBehaviour> behaviours = StartNew();
        foreach(MonoBehaviour behaviour in behaviours) {
            if(behaviour.enabled && behaviour.gameObject.activeInHierarchy) {
                Call(behaviour, "Update");
            }
        }
        foreach(VideoPlayer player in LiveComponents().OfType<VideoPlayer>().Where(player => player.isPlaying)) {
            player.frame++;
            player.isPlaying = player.frame < (long)player.frameCount - 1;
        }
        if(SceneManager.sceneToLoad != null) {
            Load(SceneManager.sceneToLoad);
        }
        return Application.quitRequested;
    }

    /// <summary>
    /// Calls Start once on each enabled MonoBehaviour of an active object and answers them all.
    /// </summary>
    List<MonoBehaviour> StartNew() {
        List<MonoBehaviour> behaviours = LiveComponents().OfType<MonoBehaviour>().Where(behaviour => behaviour.enabled).ToList();
        foreach(MonoBehaviour behaviour in behaviours) {
            if(started.Add(behaviour)) {
                Call(behaviour, "Start");
            }
        }
        return behaviours;
    }

    void Load(string sceneName) {
        SceneManager.sceneToLoad = null;
        SceneManager.objects.Clear();
        started.Clear();
        scene = sceneName;
        Scenes.Build(sceneName);
    }

    /// <summary>
    /// Ends the game as the engine does: every live component hears OnApplicationQuit.
    /// </summary>
    bool Quit() {
        foreach(Component component in LiveComponents()) {
            Call(component, "OnApplicationQuit");
        }
        output.WriteLine("Quit. PlayerPrefs: " + string.Join(", ", PlayerPrefs.values.Select(pref => pref.Key + " = " + pref.Value)));
        return false;
    }

    static List<Component> LiveComponents() {
        return SceneManager.objects.Where(gameObject => gameObject.activeInHierarchy).SelectMany(gameObject => gameObject.components).ToList();
    }

    static void Call(Component component, string method) {
        component.GetType().GetMethod(method, AnyMethod, Type.EmptyTypes)?.Invoke(component, null);
    }
}
