/*
 * Builds each scene in code as the editor set it up, with no art, and tells in one line what a
 * player would see in it. Fields are filled by name, as the Inspector fills them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// Every object made here joins SceneManager.objects through the GameObject constructor, so Build
/// relies on Load having just cleared that list, and Status finds the scripts again only through
/// searches that skip inactive objects.
/// </summary>
public static class Scenes {
    /// <summary>
    /// Commands moves a playing clip on one frame per 0.1 s engine frame and stops it once frame
    /// reaches frameCount - 1, so a clip started at frame 0 stops at frame 19, after 1.9 s.
    /// </summary>
    const int ClipFrames = 20;

    /// <summary>
    /// A name with no case builds nothing and leaves an empty scene, whose Status is then just the
    /// name.
    /// </summary>
    public static void Build(string scene) {
        switch(scene) {
            case "MainMenu":
                GameObject menu = new GameObject("MainMenu");
                // Commands runs Start and Update in the order components were added, so
                // ForceWindowed is reached before MainMenu in each frame.
                menu.AddComponent<ForceWindowed>();
                MainMenu mainMenu = menu.AddComponent<MainMenu>();
                // Status lists only enabled canvases, so the menu shows at first and the credits
                // do not.
                Wire<Canvas>(mainMenu, true, "menuCanvas");
                Wire<Canvas>(mainMenu, false, "creditsCanvas");
                break;
            case "SinglePlayer":
                UIManager uiManager = new GameObject("UIManager").AddComponent<UIManager>();
                Wire<Text>(uiManager, true, "timerText");
                Controls controls = new GameObject("Controls").AddComponent<Controls>();
                // The one-player questions get no clips of their own; its clips are the separate
                // objects in videos.
                controls.questionList = Questions(controls, false);
                controls.buttons = Buttons();
                // Range(1, 19) yields video1 to video19, each top-level, tagged Video and
                // inactive, so none plays or is found by tag until something activates it;
                // activation starts it from frame 0.
                controls.videos = Enumerable.Range(1, 19).Select(i => Clip("video" + i, "Video", false, null)).ToArray();
                Wire<Animator>(controls, true, "ani");
                Wire<Text>(controls, true, "timerText", "winnerTimerText");
                Wire<Canvas>(controls, true, "canvasTutorial", "uiCanvas");
                Wire<Canvas>(controls, false, "singlePlayerCanvas", "winnerCanvas");
                Wire<Image>(controls, false, "disableButtonsImage");
                // The tests wait 3 s after entering either game before their first answer.
                controls.timerTutorial = 3;
                controls.timeColorTimer = .5f;
                break;
            case "MultiPlayer":
                Multiplayer multiplayer = new GameObject("Multiplayer").AddComponent<Multiplayer>();
                // Here each question holds its own clip as a child, and showing the question
                // starts that clip from frame 0 through SetActive's wake-up.
                multiplayer.questionList = Questions(multiplayer, true);
                multiplayer.buttons = Buttons();
                Wire<Canvas>(multiplayer, true, "canvasTutorial");
                Wire<Canvas>(multiplayer, false, "canvas", "roundWonCanvas", "canvasWinner");
                Wire<Text>(multiplayer, true, "text");
                // The fire images must be wired before their sizes are set below, since Wire makes
                // each Image and puts it in its field.
                Wire<Image>(multiplayer, true, "blueFire", "redFire", "blueDragonRound", "redDragonRound");
                Wire<Image>(multiplayer, false, "blueDragonRoundWon", "redDragonRoundWon", "blueAnsweredSprite", "redAnsweredSprite", "blueDragonWins", "redDragonWins");
                // Both flames start 500 wide; the tests expect blue 100 wider and red 100 narrower
                // after each round blue alone wins, so 1000 and 0 after five.
                multiplayer.blueFire.rectTransform.sizeDelta = new Vector2(500, 100);
                multiplayer.redFire.rectTransform.sizeDelta = new Vector2(500, 100);
                multiplayer.timerTutorial = 3;
                multiplayer.winnerTimer = 3;
                break;
            case "Glossario":
                Glossario glossario = new GameObject("Glossario").AddComponent<Glossario>();
                // Nine video objects, each with an Intro child and a Conceito clip child; only
                // video0 starts active.
                glossario.videos = new GameObject[9];
                for(int i = 0; i < 9; i++) {
                    glossario.videos[i] = new GameObject("video" + i);
                    // For video0 this is no change from active, so nothing wakes; the children are
                    // added only afterwards anyway.
                    glossario.videos[i].SetActive(i == 0);
                    // Intro has nothing but its Transform; Status calls it shown while
                    // GameObject.Find can see one active in the hierarchy.
                    new GameObject("Intro").transform.SetParent(glossario.videos[i].transform);
                    // Clip's SetActive(true) on an already active object wakes nothing, and
                    // playOnAwake is turned off next, so Conceito never starts on activation and
                    // plays only when something calls Play.
                    GameObject conceito = Clip("Conceito", null, true, glossario.videos[i]);
                    conceito.GetComponent<VideoPlayer>().playOnAwake = false;
                    conceito.AddComponent<RawImage>().enabled = false;
                }
                break;
        }
    }

    /// <summary>
    /// Each case looks its script up with FindObjectOfType, which returns null for inactive
    /// objects, so the scene's main object must stay active while Status is read.
    /// </summary>
    public static string Status(string scene) {
        switch(scene) {
            case "MainMenu":
                MainMenu mainMenu = Object.FindObjectOfType<MainMenu>();
                return "MainMenu" + Shown(mainMenu.menuCanvas, mainMenu.creditsCanvas);
            case "SinglePlayer":
                Controls controls = Object.FindObjectOfType<Controls>();
                Text timer = Object.FindObjectOfType<UIManager>().timerText;
                // Only the first active object tagged Video is reported, in order of creation.
                GameObject clip = GameObject.FindGameObjectsWithTag("Video").FirstOrDefault();
                // Color has no Equals of its own, so this compares all four channels; any colour
                // other than exact red prints as white.
                return "SinglePlayer" + Shown(controls.canvasTutorial, controls.uiCanvas, controls.singlePlayerCanvas, controls.winnerCanvas)
                    + " | question: " + ActiveQuestion() + " | buttons: " + Labels(controls.buttons)
                    + " | timer: " + timer.text + (timer.color.Equals(Color.red) ? " (red)" : " (white)")
                    + " | overlay: " + (controls.disableButtonsImage.enabled ? "on" : "off")
                    + " | trigger: " + controls.ani.lastTrigger
                    + " | clip: " + (clip == null ? "none" : clip.name + " frame " + clip.GetComponent<VideoPlayer>().frame)
                    + " | winner: " + controls.winnerTimerText.text;
            case "MultiPlayer":
                Multiplayer multiplayer = Object.FindObjectOfType<Multiplayer>();
                return "MultiPlayer" + Shown(multiplayer.canvasTutorial, multiplayer.canvas, multiplayer.roundWonCanvas, multiplayer.canvasWinner)
                    + " | question: " + ActiveQuestion() + " | buttons: " + Labels(multiplayer.buttons)
                    + " | blue answered: " + multiplayer.blueAnsweredSprite.enabled + ", round won: " + multiplayer.blueDragonRoundWon.enabled
                    + " | red answered: " + multiplayer.redAnsweredSprite.enabled + ", round won: " + multiplayer.redDragonRoundWon.enabled
                    + " | flames: blue " + multiplayer.blueFire.rectTransform.sizeDelta.x + ", red " + multiplayer.redFire.rectTransform.sizeDelta.x
                    + " | winner: " + multiplayer.text.text;
            case "Glossario":
                Glossario glossario = Object.FindObjectOfType<Glossario>();
                // FindIndex uses activeSelf and answers -1 if no video is active; Find can only
                // see the Conceito under the active video, because the others' parents are
                // inactive.
                return "Glossario | video: " + System.Array.FindIndex(glossario.videos, video => video.activeSelf)
                    + " | intro: " + (GameObject.Find("Intro") != null ? "shown" : "hidden")
                    + " | conceito frame: " + GameObject.Find("Conceito").GetComponent<VideoPlayer>().frame;
        }
        // Unknown scene names come back unchanged.
        return scene;
    }

    /// <summary>
    /// Nineteen hidden questions tagged Question, put in the fields question1 to question19 of the
    /// quiz; in the two-player game each has a clip that plays when it shows.
    /// </summary>
    static List<GameObject> Questions(MonoBehaviour quiz, bool withClips) {
        List<GameObject> questions = new List<GameObject>();
        for(int i = 1; i <= 19; i++) {
            // The tag is set before the object is deactivated, and FindGameObjectsWithTag matches
            // it only while the question is active in the hierarchy.
            GameObject question = new GameObject("question" + i) { tag = "Question" };
            // Deactivating the question before its clip is added keeps the clip's own
            // SetActive(true) from waking it, because the child is still inactive in the
            // hierarchy; it starts only when the question is shown.
            question.SetActive(false);
            if(withClips) {
                Clip("clip" + i, "Video", true, question);
            }
            // The quiz script must have public fields question1 to question19, or GetField answers
            // null and SetValue throws.
            quiz.GetType().GetField("question" + i).SetValue(quiz, question);
            // The list keeps the order question1 to question19.
            questions.Add(question);
        }
        return questions;
    }

    /// <summary>
    /// Each button has no Text itself; its label sits on a child named after it, such as
    /// leftButtonText, which Labels reaches through GetComponentInChildren.
    /// </summary>
    static GameObject[] Buttons() {
        return new[] { "leftButton", "middleButton", "rightButton" }.Select(name => {
            GameObject button = new GameObject(name);
            Make<Text>(name + "Text", true, button);
            return button;
        }).ToArray();
    }

    /// <summary>
    /// An object with a short clip that plays on awake.
    /// </summary>
    static GameObject Clip(string name, string tag, bool shown, GameObject parent) {
        VideoPlayer player = Make<VideoPlayer>(name, true, parent);
        player.frameCount = ClipFrames;
        // Conceito passes a null tag, so tag searches never find it.
        player.gameObject.tag = tag;
        // On a fresh top-level object, SetActive(true) wakes nothing, because it was already
        // active; a clip starts only on a later change from inactive to active in the hierarchy.
        player.gameObject.SetActive(shown);
        return player.gameObject;
    }

    /// <summary>
    /// One object for each field name, with a component of type T, put in that field of the script.
    /// </summary>
    static void Wire<T>(MonoBehaviour script, bool enabled, params string[] fields) where T : Behaviour, new() {
        foreach(string field in fields) {
            // The field must be public on the script's own type, and its name also names the new
            // object, which Status prints for canvases.
            script.GetType().GetField(field).SetValue(script, Make<T>(field, enabled, null));
        }
    }

    /// <summary>
    /// The enabled flag sets the component, not the object, which always starts active.
    /// </summary>
    static T Make<T>(string name, bool enabled, GameObject parent) where T : Behaviour, new() {
        GameObject gameObject = new GameObject(name);
        // A null parent leaves the object at the top level.
        gameObject.transform.SetParent(parent?.transform);
        T component = gameObject.AddComponent<T>();
        component.enabled = enabled;
        return component;
    }

    static string Shown(params Canvas[] canvases) {
        // A disabled canvas is left out; with none enabled the line ends in an empty list.
        return " | canvases: " + string.Join(", ", canvases.Where(canvas => canvas.enabled).Select(canvas => canvas.gameObject.name));
    }

    static string ActiveQuestion() {
        // The first active question by order of creation, or "none" when no question shows.
        return GameObject.FindGameObjectsWithTag("Question").FirstOrDefault()?.name ?? "none";
    }

    static string Labels(GameObject[] buttons) {
        // Labels are read left, middle, right, joined by " / ".
        return string.Join(" / ", buttons.Select(button => button.GetComponentInChildren<Text>().text));
    }
}
