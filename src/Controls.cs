/*
 * Runs the quiz from one per-frame Update: a tutorial countdown, then one question GameObject at a
 * time, drawn from questionList and removed so it is not drawn again. Each frame it relabels the
 * three answer buttons for the active question, hides finished explanation videos, polls keys
 * against the active question and turns the timer text back to white after a penalty. A correct
 * key hides every object tagged Question and draws the next one. A wrong key adds time through the
 * shared UIManager and fires an Animator trigger. When the pool is empty, gameEnd starts a
 * countdown that ends on the winner canvas.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

public class Controls : MonoBehaviour
{
    /// <summary>
    /// Found in Start with FindObjectOfType, so a UIManager must be in the scene when Start runs;
    /// AddTime, SwitchTimeColor and Win all read or write its timer and timer text through this
    /// reference.
    /// </summary>
    UIManager uiManagerScript;

    /// <summary>
    /// Filled only by Win, with the UIManager's timer text wrapped in a sentence.
    /// </summary>
    public Text winnerTimerText;

    #region All Questions GameObject
    /// <summary>
    /// These fields and the entries of questionList must refer to the same objects, because
    /// RandomQuestion activates list entries while KeyPress and ChangeTextButtons test these
    /// fields; each object also needs the Question tag so DisablePreviousQuestion can hide it.
    /// </summary>
    public GameObject question1;
    public GameObject question2;
    public GameObject question3;
    public GameObject question4;
    public GameObject question5;
    public GameObject question6;
    public GameObject question7;
    public GameObject question8;
    public GameObject question9;
    public GameObject question10;
    public GameObject question11;
    public GameObject question12;
    public GameObject question13;
    public GameObject question14;
    public GameObject question15;
    public GameObject question16;
    public GameObject question17;
    public GameObject question18;
    public GameObject question19;
    #endregion

    public Canvas winnerCanvas;
    public Canvas uiCanvas;
    public Canvas singlePlayerCanvas;

    [Header("QuestionList")]
    public int randomIndex;
    /// <summary>
    /// Questions not yet shown, filled in the Inspector and drained by one entry per draw, so its
    /// count is the number of questions still to answer.
    /// </summary>
    public List<GameObject> questionList;

    [Header("Buttons")]
    public GameObject buttonsGroup;
    /// <summary>
    /// ChangeTextButtons writes the Text child of entries 0, 1 and 2, so at least three are needed,
    /// ordered left, middle, right to match the a/j, s/k and d/l keys.
    /// </summary>
    public GameObject[] buttons;

    /// <summary>
    /// Receives the leftButtonWrong, middleButtonWrong and rightButtonWrong triggers from KeyPress,
    /// so its controller must define those names.
    /// </summary>
    public Animator ani;

    /// <summary>
    /// Explanation clips; each needs a VideoPlayer and the Video tag so DisableVideoOnEnd can find
    /// it and hide it when it finishes.
    /// </summary>
    public GameObject[] videos;

    public Text timerText;
    public float timer = 5f;

    /// <summary>
    /// Set by RandomQuestion when the pool is empty and never cleared, so from then on Update calls
    /// Win every frame.
    /// </summary>
    public bool gameEnd;
    /// <summary>
    /// Seconds between the last correct answer and the results screen, counted down by Win.
    /// </summary>
    float winnerTimer = 10f;

    float roundTimer = 10f;
    /// <summary>
    /// Together with timeColorTimer, drives the red flash in SwitchTimeColor; AddTime raises this
    /// flag and SwitchTimeColor clears it.
    /// </summary>
    public bool isAddingTime;
    /// <summary>
    /// Starts at its Inspector value and is reset to 0.5 after each flash, so every flash after the
    /// first lasts about half a second.
    /// </summary>
    public float timeColorTimer;

    public Canvas canvasTutorial;
    public bool onTutorial;
    /// <summary>
    /// Must be set above zero in the Inspector; otherwise the check in Update never passes, the
    /// tutorial never closes and no question is drawn.
    /// </summary>
    public float timerTutorial;

    /// <summary>
    /// Overlay image that ToggleButtons flips on each correct answer and each finished video.
    /// </summary>
    public Image disableButtonsImage;

    void Start()
    {
        uiManagerScript = FindObjectOfType<UIManager>();

        onTutorial = true;
    }

    void Update()
    {
        // Counts the tutorial down by frame time. On the frame it crosses zero, the tutorial
        // canvas is swapped for the quiz canvas and the first question is drawn. Clearing
        // onTutorial, together with the timer no longer being positive, stops this from running
        // again.
        if(onTutorial && timerTutorial > 0)
        {
            timerTutorial -= 1 * Time.deltaTime;
            if (timerTutorial <= 0)
            {
                canvasTutorial.enabled = false;
                singlePlayerCanvas.enabled = true;
                RandomQuestion();
                onTutorial = false;
            }
        }

        // Labels are written before KeyPress runs, so when a correct answer activates a new
        // question, its labels appear on the next frame.
        ChangeTextButtons();

        DisableVideoOnEnd();
        // gameEnd stays true once set, so Win keeps running every frame after the last answer.
        if(gameEnd)
        {
            Win();
        }

        // KeyPress still runs after the end, but every question is hidden by then, so none of its
        // branches match.
        KeyPress();

        SwitchTimeColor();
    }

    void Win()
    {
        // Example: with winnerTimer at 10 and 60 frames per second, about 600 frames pass before
        // the else branch runs; after that the else branch runs on every frame and repeats the
        // same assignments.
        if(winnerTimer > 0)
        {
            winnerTimer -= 1 * Time.deltaTime;
        }
        else if(winnerTimer <= 0)
        {
            // Copies the UIManager's timer text as it stands when the countdown ends, so the shown
            // final time is whatever that text holds at that moment.
            uiManagerScript.winner = true;
            timerText.text = uiManagerScript.timerText.text;
            winnerTimerText.text = "ACABASTE COM UM TEMPO DE " + uiManagerScript.timerText.text + " SEGUNDOS";
            // Hides both play canvases and shows only the results canvas.
            uiCanvas.enabled = false;
            singlePlayerCanvas.enabled = false;
            winnerCanvas.enabled = true;
        }
    }

    public void DisableVideoOnEnd()
    {
        // FindGameObjectsWithTag returns only active objects, so a clip hidden here is not found
        // again and each finished clip flips the overlay once.
        GameObject[] videoChildren = GameObject.FindGameObjectsWithTag("Video");
        foreach (GameObject videoChild in videoChildren)
        {
            // frame is the current frame index and frameCount is the clip length; both are cast to
            // float for the comparison below.
            float currentFrame = videoChild.GetComponent<UnityEngine.Video.VideoPlayer>().frame;
            float lastFrame = videoChild.GetComponent<UnityEngine.Video.VideoPlayer>().frameCount;

            // Once the zero-based frame reaches the clip's last frame, frameCount minus one, the
            // clip object is hidden and the button overlay is flipped.
            if (currentFrame >= lastFrame - 1)
            {
                videoChild.SetActive(false);
                ToggleButtons();
            }
        }
    }

    public void SwitchTimeColor()
    {
        if (isAddingTime)
        {
            // While the countdown is positive, the timer text stays red. On the first frame it
            // reaches zero, the text turns white, the countdown is rearmed at 0.5 and the flag is
            // cleared. A second AddTime during a flash does not restart the countdown.
            if (timeColorTimer > 0)
            {
                uiManagerScript.timerText.color = Color.red;
                timeColorTimer -= 1 * Time.deltaTime;
            }
            else if (timeColorTimer <= 0)
            {
                uiManagerScript.timerText.color = Color.white;
                timeColorTimer = .5f;
                isAddingTime = false;
            }
        }
    }

    public void AddTime()
    {
        // Only raises the flag; SwitchTimeColor does the colouring over the following frames.
        isAddingTime = true;
        // Writes UIManager.timer directly, so each wrong key release adds the same 10, with no
        // cap.
        uiManagerScript.timer += 10f;
    }

    public void RandomQuestion()
    {
        // An empty pool means every question has been answered, so the game ends instead of
        // drawing.
        if(questionList.Count == 0)
        {
            gameEnd = true;
        }
        else
        {
            randomIndex = Random.Range(0, questionList.Count);
            // The chosen object is shown first and then removed from the pool so it cannot be
            // drawn twice; the removal must come after the activation, because afterwards
            // randomIndex points at a different entry or past the end.
            questionList[randomIndex].SetActive(true);
            questionList.RemoveAt(randomIndex);
        }
    }

    public void DisablePreviousQuestion()
    {
        // Hides every active object tagged Question rather than a tracked reference, so whichever
        // question is showing gets hidden.
        GameObject[] questionsChildren = GameObject.FindGameObjectsWithTag("Question");
        foreach (GameObject questionChild in questionsChildren)
        {
            questionChild.SetActive(false);
        }

        // Flips the button overlay on each correct answer.
        ToggleButtons();
    }

    /// <summary>
    /// Only the first active question in the else-if chain is handled, and within it only the first
    /// matching key, so at most one action happens per frame. Answers fire on key release, so
    /// holding a key cannot repeat them; v fires on press. The correct key hides the question and
    /// then draws the next one, and that order matters because hiding afterwards would also hide
    /// the new question. Each wrong key adds time and fires the trigger for its button.
    /// </summary>
    public void KeyPress()
    {
        #region Question1
        if (question1.activeSelf)
        {
                
            // Correct here is the left key, a or j.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                AddTime();
                // The trigger name tells the Animator which button to flash as wrong.
                ani.SetTrigger("middleButtonWrong");
            }
            else if(Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                AddTime();
                ani.SetTrigger("rightButtonWrong");
            }
            else if (Input.GetKeyDown("v"))
            {
                // For questions 1 to 19, the video used is the one at the question number minus
                // one; starting a clip does not flip the overlay, only its end does.
                videos[0].SetActive(true);
            }
        }
        #endregion

        #region Question2
        else if (question2.activeSelf)
        {

            // Correct here is the middle key, s or k.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                AddTime();
                ani.SetTrigger("leftButtonWrong");
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                AddTime();
                ani.SetTrigger("rightButtonWrong");
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[1].SetActive(true);
            }
        }
        #endregion

        #region Question3
        else if (question3.activeSelf)
        {

            // Correct here is the right key, d or l.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                AddTime();
                ani.SetTrigger("leftButtonWrong");
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                AddTime();
                ani.SetTrigger("middleButtonWrong");
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[2].SetActive(true);
            }
        }
        #endregion

        #region Question4
        else if (question4.activeSelf)
        {

            // Correct here is the left key, a or j.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                AddTime();
                ani.SetTrigger("middleButtonWrong");
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                AddTime();
                ani.SetTrigger("rightButtonWrong");
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[3].SetActive(true);
            }
        }
        #endregion

        #region Question5
        else if (question5.activeSelf)
        {
            // Correct here is the right key, d or l.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                AddTime();
                ani.SetTrigger("leftButtonWrong");
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                AddTime();
                ani.SetTrigger("middleButtonWrong");
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[4].SetActive(true);
            }
        }
        #endregion

        #region Question6
        else if (question6.activeSelf)
        {
            // Correct here is the right key, d or l.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                AddTime();
                ani.SetTrigger("leftButtonWrong");
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                AddTime();
                ani.SetTrigger("middleButtonWrong");
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[5].SetActive(true);
            }
        }
        #endregion

        #region Question7
        else if (question7.activeSelf)
        {

            // Correct here is the middle key, s or k.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                AddTime();
                ani.SetTrigger("leftButtonWrong");
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                AddTime();
                ani.SetTrigger("rightButtonWrong");
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[6].SetActive(true);
            }
        }
        #endregion

        #region Question8
        else if (question8.activeSelf)
        {

            // Correct here is the right key, d or l.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                AddTime();
                ani.SetTrigger("leftButtonWrong");
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                AddTime();
                ani.SetTrigger("middleButtonWrong");
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[7].SetActive(true);
            }
        }
        #endregion

        #region Question9
        else if (question9.activeSelf)
        {

            // Correct here is the left key, a or j.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                AddTime();
                ani.SetTrigger("middleButtonWrong");
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                AddTime();
                ani.SetTrigger("rightButtonWrong");
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[8].SetActive(true);
            }
        }
        #endregion

        #region Question10
        else if (question10.activeSelf)
        {

            // Correct here is the middle key, s or k.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                AddTime();
                ani.SetTrigger("leftButtonWrong");
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                AddTime();
                ani.SetTrigger("rightButtonWrong");
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[9].SetActive(true);
            }
        }
        #endregion

        #region Question11
        else if (question11.activeSelf)
        {

            // Correct here is the middle key, s or k.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                AddTime();
                ani.SetTrigger("leftButtonWrong");
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                AddTime();
                ani.SetTrigger("rightButtonWrong");
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[10].SetActive(true);
            }
        }
        #endregion

        #region Question12
        else if (question12.activeSelf)
        {

            // Correct here is the left key, a or j.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                AddTime();
                ani.SetTrigger("middleButtonWrong");
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                AddTime();
                ani.SetTrigger("rightButtonWrong");
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[11].SetActive(true);
            }
        }
        #endregion

        #region Question13
        else if (question13.activeSelf)
        {

            // Correct here is the middle key, s or k.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                AddTime();
                ani.SetTrigger("leftButtonWrong");
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                AddTime();
                ani.SetTrigger("rightButtonWrong");
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[12].SetActive(true);
            }
        }
        #endregion

        #region Question14
        else if (question14.activeSelf)
        {
            // Correct here is the left key, a or j.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                AddTime();
                ani.SetTrigger("middleButtonWrong");
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                AddTime();
                ani.SetTrigger("rightButtonWrong");
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[13].SetActive(true);
            }
        }
        #endregion

        #region Question15
        else if (question15.activeSelf)
        {

            // Correct here is the right key, d or l.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                AddTime();
                ani.SetTrigger("leftButtonWrong");
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                AddTime();
                ani.SetTrigger("middleButtonWrong");
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[14].SetActive(true);
            }
        }
        #endregion

        #region Question16
        else if (question16.activeSelf)
        {

            // Correct here is the left key, a or j.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                AddTime();
                ani.SetTrigger("middleButtonWrong");
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                AddTime();
                ani.SetTrigger("rightButtonWrong");
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[15].SetActive(true);
            }
        }
        #endregion

        #region Question17
        else if (question17.activeSelf)
        {
            // Correct here is the middle key, s or k.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                AddTime();
                ani.SetTrigger("leftButtonWrong");
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                AddTime();
                ani.SetTrigger("rightButtonWrong");
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[16].SetActive(true);
            }
        }
        #endregion

        #region Question18
        else if (question18.activeSelf)
        {

            // Correct here is the left key, a or j.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                AddTime();
                ani.SetTrigger("middleButtonWrong");
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                AddTime();
                ani.SetTrigger("rightButtonWrong");
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[17].SetActive(true);
            }
        }
        #endregion

        #region Question19
        else if (question19.activeSelf)
        {

            // Correct here is the middle key, s or k.
            if (Input.GetKeyUp("a") || Input.GetKeyUp("j"))
            {
                AddTime();
                ani.SetTrigger("leftButtonWrong");
            }
            else if (Input.GetKeyUp("s") || Input.GetKeyUp("k"))
            {
                DisablePreviousQuestion();
                RandomQuestion();
            }
            else if (Input.GetKeyUp("d") || Input.GetKeyUp("l"))
            {
                AddTime();
                ani.SetTrigger("rightButtonWrong");
            }
            else if (Input.GetKeyDown("v"))
            {
                videos[18].SetActive(true);
            }
        }
        #endregion
    }

    /// <summary>
    /// Rewrites all three labels every frame from the active question. Questions that share an
    /// option set, such as 3 to 5, write identical strings. When no question is active, the last
    /// labels stay as they were.
    /// </summary>
    void ChangeTextButtons()
    {
        // Questions 1 and 2 are separate ifs rather than one chain, but they write the same
        // labels, so the result is the same.
        if (question1.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "I";
            buttons[1].GetComponentInChildren<Text>().text = "II";
            buttons[2].GetComponentInChildren<Text>().text = "III";
        }
        if (question2.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "I";
            buttons[1].GetComponentInChildren<Text>().text = "II";
            buttons[2].GetComponentInChildren<Text>().text = "III";
        }
        else if (question3.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "{0, 1, 2}";
            buttons[1].GetComponentInChildren<Text>().text = "{-2, -1}";
            buttons[2].GetComponentInChildren<Text>().text = "{-2, -1, 0, 1, 2}";
        }
        else if (question4.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "{0, 1, 2}";
            buttons[1].GetComponentInChildren<Text>().text = "{-2, -1}";
            buttons[2].GetComponentInChildren<Text>().text = "{-2, -1, 0, 1, 2}";
        }
        else if (question5.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "{0, 1, 2}";
            buttons[1].GetComponentInChildren<Text>().text = "{-2, -1}";
            buttons[2].GetComponentInChildren<Text>().text = "{-2, -1, 0, 1, 2}";
        }
        else if (question6.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "I";
            buttons[1].GetComponentInChildren<Text>().text = "II";
            buttons[2].GetComponentInChildren<Text>().text = "III";
        }
        else if (question7.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "{1, 2}";
            buttons[1].GetComponentInChildren<Text>().text = "{1, 2, 3, 4}";
            buttons[2].GetComponentInChildren<Text>().text = "{2}";
        }
        else if (question8.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "{1, 2}";
            buttons[1].GetComponentInChildren<Text>().text = "{1, 2, 3, 4}";
            buttons[2].GetComponentInChildren<Text>().text = "{2}";
        }
        else if (question9.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "{1, 2, 3, 4}";
            buttons[1].GetComponentInChildren<Text>().text = "{2, 4, 6, 8}";
            buttons[2].GetComponentInChildren<Text>().text = "{0, 2, 4, 6, 8}";
        }
        else if (question10.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "{1, 2, 3, 4}";
            buttons[1].GetComponentInChildren<Text>().text = "{2, 4, 6, 8}";
            buttons[2].GetComponentInChildren<Text>().text = "{0, 2, 4, 6, 8}";
        }
        else if (question11.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "I";
            buttons[1].GetComponentInChildren<Text>().text = "II";
            buttons[2].GetComponentInChildren<Text>().text = "III";
        }
        else if (question12.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "Y = 2/3X";
            buttons[1].GetComponentInChildren<Text>().text = "Y = 3/2X";
            buttons[2].GetComponentInChildren<Text>().text = "Y = 3X";
        }
        else if (question13.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "X = 1";
            buttons[1].GetComponentInChildren<Text>().text = "Y = 1";
            buttons[2].GetComponentInChildren<Text>().text = "Y = X";
        }
        else if (question14.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "X = 1";
            buttons[1].GetComponentInChildren<Text>().text = "Y = 1";
            buttons[2].GetComponentInChildren<Text>().text = "Y = X";
        }
        else if (question15.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "Y = X";
            buttons[1].GetComponentInChildren<Text>().text = "Y = -1X + 1";
            buttons[2].GetComponentInChildren<Text>().text = "Y = 1X + 1";
        }
        else if (question16.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "I";
            buttons[1].GetComponentInChildren<Text>().text = "II";
            buttons[2].GetComponentInChildren<Text>().text = "III";
        }
        else if (question17.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "TEMPO";
            buttons[1].GetComponentInChildren<Text>().text = "DISTÂNCIA";
            buttons[2].GetComponentInChildren<Text>().text = "NÃO TEM";
        }
        else if (question18.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "TEMPO";
            buttons[1].GetComponentInChildren<Text>().text = "DISTÂNCIA";
            buttons[2].GetComponentInChildren<Text>().text = "NÃO TEM";
        }
        else if (question19.activeSelf)
        {
            buttons[0].GetComponentInChildren<Text>().text = "30 MINUTOS";
            buttons[1].GetComponentInChildren<Text>().text = "1 HORA";
            buttons[2].GetComponentInChildren<Text>().text = "2 HORAS";
        }
    }

    /// <summary>
    /// Flips the overlay rather than setting it, so its state depends on how many correct answers
    /// and finished videos came before.
    /// </summary>
    void ToggleButtons()
    {
        disableButtonsImage.enabled = !disableButtonsImage.enabled;
    }
}
