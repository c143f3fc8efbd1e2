/*
 * Plays the game through the start's own commands, as a player types them, and reads the scenes'
 * objects afterwards. The engine's state is shared, so the tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so the constructor's Commands reloads MainMenu and
/// clears the shared object list; PlayerPrefs is static and survives between tests.
/// </summary>
public class GameTests {
    /// <summary>
    /// The correct key of question1 to question19, from the scripts' KeyPress.
    /// </summary>
    const string AnswerKeys = "asdaddsdassasadasas";

    /// <summary>
    /// Every Commands in a test prints here, including the status line after each command.
    /// </summary>
    readonly StringWriter output = new StringWriter();
    readonly Commands commands;

    public GameTests() {
        commands = new Commands(output);
    }

    void Play(params string[] lines) {
        foreach(string line in lines) {
            // True means the game has not quit; the line is the failure message.
            Assert.True(commands.Run(line), line);
        }
    }

    static int Question() {
        // Single throws unless exactly one question is active; "question12" parses to 12.
        return int.Parse(GameObject.FindGameObjectsWithTag("Question").Single().name.Substring("question".Length));
    }

    /// <summary>
    /// The key for the active question: right, or the next one along when wrong; red's when asked.
    /// </summary>
    static string Key(bool right, bool red = false) {
        // If the right letter is "d", place is 2, giving "d" or red's "l"; wrong adds 1, and 3 % 3
        // = 0 gives "a" or "j".
        int place = "asd".IndexOf(AnswerKeys[Question() - 1]) + (right ? 0 : 1);
        return (red ? "jkl" : "asd")[place % 3].ToString();
    }

    [Fact]
    public void MainMenuKeysAndButtonsLoadTheirScenesAndCreditsSwap() {
        // Each pair builds its own Commands, which reloads MainMenu, so one command's scene change
        // cannot carry into the next.
        foreach((string line, string scene) in new[] { ("a", "SinglePlayer"), ("s", "MultiPlayer"), ("d", "Glossario"), ("click SinglePlayer", "SinglePlayer"), ("click MultiPlayer", "MultiPlayer"), ("click Glossario", "Glossario") }) {
            Commands game = new Commands(output);
            Assert.True(game.Run(line));
            Assert.Equal(scene, game.scene);
        }
        // The Run result is ignored; the canvases are read from the scene it leaves behind.
        new Commands(output).Run("click ToggleCredits");
        MainMenu menu = UnityEngine.Object.FindObjectOfType<MainMenu>();
        Assert.True(menu.creditsCanvas.enabled);
        Assert.False(menu.menuCanvas.enabled);
    }

    [Fact]
    public void QuittingFromTheMenuSavesAWindowedScreen() {
        // Clearing here matters because PlayerPrefs keeps what earlier tests saved.
        PlayerPrefs.values.Clear();
        // False means the game quit, and Quit prints the saved values, which is why the output
        // must contain 1600.
        Assert.False(commands.Run("v"));
        Assert.Equal(1600, PlayerPrefs.GetInt("Screenmanager Resolution Width"));
        Assert.Equal(900, PlayerPrefs.GetInt("Screenmanager Resolution Height"));
        Assert.Equal(0, PlayerPrefs.GetInt("Screenmanager Is Fullscreen mode"));
        Assert.Contains("1600", output.ToString());
    }

    [Fact]
    public void SinglePlayerAnsweredRightEndsOnTheWinnerCanvasWithTheTime() {
        // "wait 3" runs 30 frames of 0.1 s.
        Play("a", "wait 3");
        HashSet<int> asked = new HashSet<int>();
        for(int i = 0; i < 19; i++) {
            asked.Add(Question());
            Play(Key(true));
        }
        // Nineteen different numbers prove that every question was shown exactly once.
        Assert.Equal(19, asked.Count);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Question"));
        // "wait 11" runs 110 frames before the winner canvas is checked.
        Play("wait 11");
        Controls controls = UnityEngine.Object.FindObjectOfType<Controls>();
        UIManager uiManager = UnityEngine.Object.FindObjectOfType<UIManager>();
        Assert.True(controls.winnerCanvas.enabled);
        Assert.False(controls.singlePlayerCanvas.enabled);
        Assert.Equal("ACABASTE COM UM TEMPO DE " + uiManager.timerText.text + " SEGUNDOS", controls.winnerTimerText.text);
        float time = uiManager.timer;
        // UIManager stops adding time once winner is set, so ten more frames leave the timer
        // unchanged.
        Play("wait 1");
        Assert.Equal(time, uiManager.timer);
    }

    [Fact]
    public void TwoPlayersBlueAloneRightFiveTimesWinsAndGoesBackToTheMenu() {
        Play("s", "wait 3");
        Multiplayer game = UnityEngine.Object.FindObjectOfType<Multiplayer>();
        for(int round = 1; round <= 5; round++) {
            // Blue answers right and red wrong, then 60 frames pass before the flames are read.
            Play(Key(true), Key(false, true), "wait 6");
            Assert.Equal(500 + 100 * round, game.blueFire.rectTransform.sizeDelta.x);
            Assert.Equal(500 - 100 * round, game.redFire.rectTransform.sizeDelta.x);
        }
        Assert.Equal("JOGADOR 1 GANHOU!", game.text.text);
        Assert.True(game.blueDragonWins.enabled);
        // A scene load requested in a frame is carried out at that frame's end, so the scene has
        // changed by the time the wait returns.
        Play("wait 4");
        Assert.Equal("MainMenu", commands.scene);
    }

    [Fact]
    public void GlossaryMovesOnPlaysTheConceitoAndGoesBackToTheMenu() {
        // Click runs StartNew before invoking, so Glossario's Start has run before NextVideo.
        Play("click Glossario", "click NextVideo");
        Glossario glossario = UnityEngine.Object.FindObjectOfType<Glossario>();
        Assert.True(glossario.videos[1].activeSelf);
        Assert.False(glossario.videos[0].activeSelf);
        // A key command runs two frames, key down then key up, so a clip started in the first has
        // moved on by the check.
        Play("s");
        // Find sees only active objects, so null means no Intro is showing.
        Assert.Null(GameObject.Find("Intro"));
        GameObject conceito = GameObject.Find("Conceito");
        Assert.Same(glossario.videos[1].transform, conceito.transform.parent);
        Assert.True(conceito.GetComponent<VideoPlayer>().frame > 0);
        Play("v");
        Assert.Equal("MainMenu", commands.scene);
    }

    [Fact]
    public void MenuKeysDoNothingWhileTheCreditsShow() {
        // Run asserting true for "v" shows the game did not quit while the credits showed.
        Play("click ToggleCredits", "a", "s", "d", "v");
        Assert.Equal("MainMenu", commands.scene);
        Play("click ToggleCredits", "d");
        Assert.Equal("Glossario", commands.scene);
    }

    [Fact]
    public void SinglePlayerWrongKeyAddsTenSecondsFlashesTheTimerAndFiresThatButtonsTrigger() {
        Play("a", "wait 3");
        UIManager uiManager = UnityEngine.Object.FindObjectOfType<UIManager>();
        Animator animator = UnityEngine.Object.FindObjectOfType<Animator>();
        int question = Question();
        // The wrong key is worked out before the press, while the same question still shows.
        string wrong = Key(false);
        float before = uiManager.timer;
        Play(wrong);
        // The key press runs two 0.1 s frames, so the timer grows by the 10 s penalty plus about
        // 0.2 s; the range allows for that.
        Assert.InRange(uiManager.timer, before + 10, before + 10.5f);
        // The trigger is picked by the wrong key's place among a, s and d.
        Assert.Equal(new[] { "leftButtonWrong", "middleButtonWrong", "rightButtonWrong" }["asd".IndexOf(wrong)], animator.lastTrigger);
        Assert.Equal(Color.red, uiManager.timerText.color);
        Assert.Equal(question, Question());
        // Ten frames later the timer colour must be back to white.
        Play("wait 1");
        Assert.Equal(Color.white, uiManager.timerText.color);
    }

    [Fact]
    public void SinglePlayerVShowsTheClipThatHidesAtItsEndAndFlipsTheOverlay() {
        Play("a", "wait 3");
        Controls controls = UnityEngine.Object.FindObjectOfType<Controls>();
        Play("v");
        // video1 sits at index 0, so question n pairs with videos[n - 1].
        Assert.Same(controls.videos[Question() - 1], GameObject.FindGameObjectsWithTag("Video").Single());
        Assert.False(controls.disableButtonsImage.enabled);
        // Thirty frames outlast a clip that stops after 19.
        Play("wait 3");
        Assert.Empty(GameObject.FindGameObjectsWithTag("Video"));
        Assert.True(controls.disableButtonsImage.enabled);
    }

    [Fact]
    public void SinglePlayerDrawCoversTheWholePool() {
        Play("a");
        Controls controls = UnityEngine.Object.FindObjectOfType<Controls>();
        HashSet<GameObject> drawnFirst = new HashSet<GameObject>();
        for(int i = 0; i < 50; i++) {
            // The pool is refilled with the same two questions before every draw, so each draw
            // picks between exactly these.
            controls.questionList = new List<GameObject> { controls.question1, controls.question2 };
            controls.RandomQuestion();
            GameObject drawn = GameObject.FindGameObjectsWithTag("Question").Single();
            drawnFirst.Add(drawn);
            // Hiding the drawn question lets Single see only the next draw.
            drawn.SetActive(false);
        }
        Assert.Equal(2, drawnFirst.Count);
    }

    [Fact]
    public void TwoPlayersKeepFirstKeysMoveOnlyForALoneRightAnswerAndRedWinsWhenQuestionsRunOut() {
        Play("s", "wait 3");
        Multiplayer game = UnityEngine.Object.FindObjectOfType<Multiplayer>();
        // Blue's right key comes after its wrong one, and red answers right, so the flames show
        // red gaining alone.
        Play(Key(false), Key(true), Key(true, true), "wait 6");
        Assert.Equal(400, game.blueFire.rectTransform.sizeDelta.x);
        Assert.Equal(600, game.redFire.rectTransform.sizeDelta.x);
        // Both right, then both wrong: the flames must not move either time.
        Play(Key(true), Key(true, true), "wait 6", Key(false), Key(false, true), "wait 6");
        Assert.Equal(400, game.blueFire.rectTransform.sizeDelta.x);
        Assert.Equal(600, game.redFire.rectTransform.sizeDelta.x);
        Assert.Equal("", game.text.text);
        // Rounds 4 to 19 use up the remaining questions, with red still ahead.
        for(int round = 4; round <= 19; round++) {
            Play(Key(true), Key(true, true), "wait 6");
        }
        Assert.Equal("JOGADOR 2 GANHOU!", game.text.text);
        Assert.True(game.redDragonWins.enabled);
    }

    [Fact]
    public void TwoPlayersLabelQuestionOneAndDrawWhenLevelAsQuestionsRunOut() {
        Play("s");
        Multiplayer game = UnityEngine.Object.FindObjectOfType<Multiplayer>();
        // The pool is replaced before "wait 3" and before the first answer, so only question3 and
        // question1 are asked.
        game.questionList = new List<GameObject> { game.question3, game.question1 };
        Play("wait 3");
        for(int round = 1; round <= 2; round++) {
            if(Question() == 1) {
                // The order of the two is not fixed, so the label is checked only in the round
                // question1 shows.
                Assert.Equal("I", game.buttons[0].GetComponentInChildren<Text>().text);
            }
            Play(Key(true), Key(true, true), "wait 6");
        }
        Assert.Equal("EMPATE!", game.text.text);
        Play("wait 4");
        Assert.Equal("MainMenu", commands.scene);
    }

    [Fact]
    public void GlossaryWrapsBackRewindsOnASecondPlayAndRestoresTheIntroOnMoving() {
        Play("d", "a");
        Glossario glossario = UnityEngine.Object.FindObjectOfType<Glossario>();
        Assert.True(glossario.videos[8].activeSelf);
        // The key's two frames and ten more move the clip past frame 5.
        Play("s", "wait 1");
        VideoPlayer conceito = GameObject.Find("Conceito").GetComponent<VideoPlayer>();
        Assert.True(conceito.frame > 5);
        Play("s");
        // A second press rewinds the clip; the key's own two frames allow it to reach frame 2.
        Assert.InRange(conceito.frame, 0, 2);
        // Thirty frames let the clip reach its end before it is played again.
        Play("wait 3", "s", "wait 1");
        Assert.True(conceito.frame > 5);
        Assert.Null(GameObject.Find("Intro"));
        Play("d", "a");
        Assert.True(glossario.videos[8].activeSelf);
        Assert.NotNull(GameObject.Find("Intro"));
    }

    [Fact]
    public void UnknownCommandPrintsOneLineAndRunsNoFrame() {
        Play("a");
        UIManager uiManager = UnityEngine.Object.FindObjectOfType<UIManager>();
        float time = uiManager.timer;
        // Clearing first means only the next command's lines are counted.
        output.GetStringBuilder().Clear();
        Play("jump");
        Assert.Single(output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        // An unchanged timer shows no frame ran.
        Assert.Equal(time, uiManager.timer);
    }
}
