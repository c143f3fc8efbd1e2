/*
 * Runs a two-player quiz from one component. After a tutorial countdown, it activates question
 * objects drawn at random from questionList and reads each player's answer keys. Once both players
 * have answered, it pauses on a round screen, moves the flame bar and draws the next question.
 * Update drives every step each frame in a fixed order: button labels, video shutdown, key input,
 * width caching, the winner check and round resolution. The players' results pass between methods
 * only through the answered flags and the enabled state of the round-won dragon images. KeyPress
 * writes that state, and CheckWhoWonTheRound and WhoScores read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Every scene reference below is a public field assigned on the component. At run time the class
/// looks objects up only by the tags Question and Video, and it loads the scene named MainMenu.
/// </summary>
public class Multiplayer : MonoBehaviour
{
    //Canvas
    public Canvas canvas;
    /// <summary>
    /// Shown by CheckWinner in the same step that hides the main game canvas, together with the
    /// winning dragon image, if any, and the result text.
    /// </summary>
    public Canvas canvasWinner;
    /// <summary>
    /// Shown while both players have answered and roundWonTimer is counting down, then hidden just
    /// before the flames move.
    /// </summary>
    public Canvas roundWonCanvas;

    //Text
    public Text text;

    //Tutorial
    public Canvas canvasTutorial;

    //FireImage
    public Image blueFire;
    /// <summary>
    /// The horizontal size of these two images is the score. A correct answer moves 100 units of
    /// width from one flame to the other, so the flame furthest along marks the leading player.
    /// </summary>
    public Image redFire;
    /// <summary>
    /// Copies of the flame widths, refreshed every frame by UpdateImagesWidth. BlueScores and
    /// RedScores build the new sizes from these copies, not from the transforms.
    /// </summary>
    public float blueFireCurWidth;
    public float redFireCurWidth;

    //Dragons
    public Image redDragonSprite;
    public Image blueDragonSprite;
    /// <summary>
    /// Marks that a player has locked in an answer, right or wrong. It is set in KeyPress and
    /// hidden again once the round screen appears.
    /// </summary>
    public Image blueAnsweredSprite;
    public Image redAnsweredSprite;
    public Image blueDragonWins;
    public Image redDragonWins;
    /// <summary>
    /// Enabled only when that player pressed the correct key for the current question. WhoScores
    /// reads this enabled flag as the round result, so the image doubles as game state and must
    /// stay enabled until scoring has run.
    /// </summary>
    public Image blueDragonRoundWon;
    public Image redDragonRoundWon;
    /// <summary>
    /// The plain dragon image. A correct answer swaps it out for the RoundWon image, and
    /// CheckWhoWonTheRound restores it after scoring.
    /// </summary>
    public Image blueDragonRound;
    public Image redDragonRound;

    //CoolDown
    public bool isCoolDownBlue;
    public bool isCoolDownRed;

    //Buttons
    public GameObject[] buttons;

    //QuestionVideos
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
    

    //SomeBoolean
    private bool blueAnswered;
    /// <summary>
    /// The answered flags hold each player to their first key for a question. When both are true,
    /// CheckWhoWonTheRound starts the round screen. They are cleared only after that screen ends.
    /// </summary>
    private bool redAnswered;

    //Timers
    public float timer = 8f;
    /// <summary>
    /// Seconds the round screen stays up. It is set back to 5 after each round so every pause lasts
    /// the same time.
    /// </summary>
    private float roundWonTimer = 5f;
    public float redCooldownTimer = 5f;
    public float blueCooldownTimer = 5f;
    /// <summary>
    /// Seconds the winner screen shows before the main menu loads. It counts down only on frames
    /// where a winner or draw condition holds, and nothing resets it.
    /// </summary>
    public float winnerTimer;

    //QuestionList
    [Header("QuestionList")]
    public int randomIndex;
    /// <summary>
    /// Questions not yet played. RandomQuestion removes each one as it is shown, so no question
    /// repeats. An empty list sets gameEnd and lets CheckWinner decide by comparing widths.
    /// </summary>
    public List<GameObject> questionList;

    //End Game
    private bool gameEnd;

    //Tutorial
    public bool onTutorial;
    /// <summary>
    /// Tutorial length in seconds. It must start above zero, because the countdown and the switch
    /// to the quiz run only while it is positive.
    /// </summary>
    public float timerTutorial;

    // Start is called before the first frame update
    void Start()
    {
        // Gates the tutorial branch in Update. The flag is cleared in the same step that draws the
        // first question, so the switch to the quiz happens once.
        onTutorial = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (onTutorial)
        {
            if (timerTutorial > 0)
            {
                timerTutorial -= 1 * Time.deltaTime;

                // Reached on the frame the countdown crosses zero. For example, timerTutorial 3 at
                // 60 frames per second takes about 180 frames. The tutorial canvas is hidden, the
                // game canvas is shown and the first question is drawn.
                if (timerTutorial <= 0)
                {
                    canvasTutorial.enabled = false;
                    canvas.enabled = true;
                    RandomQuestion();
                    onTutorial = false;
                }
            }
        }
                
        //Almost all update function of the game
        ChangeTextButtons();
        DisableVideoOnEnd();
        // KeyPress runs before CheckWhoWonTheRound. The answer that makes both flags true
        // therefore starts the round screen in that same frame.
        KeyPress();
        // UpdateImagesWidth must run before CheckWinner and CheckWhoWonTheRound, because both
        // depend on the cached widths: CheckWinner compares them, and the scoring methods that
        // CheckWhoWonTheRound can trigger build new sizes from them. A score applied this frame
        // reaches CheckWinner only on the next frame, after the cache refreshes.
        UpdateImagesWidth();
        CheckWinner();
        // These checks keep running after a winner is found. CheckWinner re-enables the winner
        // screen every frame until the scene changes.
        CheckWhoWonTheRound();
    }

    //This function is used to update the width of the images every time it is called
    public void UpdateImagesWidth()
    {
        // Only the x size is read. The scoring methods always set the y size to 100, so height
        // carries no score.
        blueFireCurWidth = blueFire.rectTransform.sizeDelta.x;
        redFireCurWidth = redFire.rectTransform.sizeDelta.x;
        
    }

    //This function is used to check if one of the players has won the game
    public void CheckWinner()
    {
        // Player 2 (red) wins in two cases: the blue flame has reached zero width, or the question
        // list is used up and blue is narrower. For example, widths 300 and 700 after the last
        // question give blue < red, so red wins. Equal widths at gameEnd are a draw.
        // Blue's condition is tested first, so if both widths were zero, red would be announced.
        if(blueFireCurWidth <= 0 || (blueFireCurWidth < redFireCurWidth && gameEnd))
        {
            canvas.enabled = false;
            canvasWinner.enabled = true;
            redDragonWins.enabled = true;
            text.text = "JOGADOR 2 GANHOU!";
            // The delay counts down only on frames where this branch matches. LoadScene runs on
            // the frame it reaches zero or below.
            winnerTimer -= Time.deltaTime;
            if(winnerTimer <= 0)
            {
                // LoadScene needs a scene named MainMenu in the build's scene list.
                SceneManager.LoadScene("MainMenu");
            }
        }
        else if(redFireCurWidth <= 0 || (blueFireCurWidth > redFireCurWidth && gameEnd))
        {
            canvas.enabled = false;
            canvasWinner.enabled = true;
            blueDragonWins.enabled = true;
            text.text = "JOGADOR 1 GANHOU!";
            winnerTimer -= Time.deltaTime;
            if(winnerTimer <= 0)
            {
                SceneManager.LoadScene("MainMenu");
            }
        }
        else if(gameEnd)
        {
            canvas.enabled = false;
            canvasWinner.enabled = true;
            text.text = "EMPATE!";
            winnerTimer -= Time.deltaTime;
            if(winnerTimer <= 0)
            {
                SceneManager.LoadScene("MainMenu");
            }
        }
    }

    //This function is used to check who has won the round
    public void CheckWhoWonTheRound()
    {
        // Nothing happens until both players have answered. A round never ends on one answer
        // alone, and this method sets no time limit on answering.
        if (blueAnswered && redAnswered)
        {
            roundWonCanvas.enabled = true;
            // FindGameObjectsWithTag returns only active objects, so this hides the current
            // question and any other active Question-tagged object. While the round screen shows,
            // KeyPress and ChangeTextButtons match no question branch.
            GameObject[] questions = GameObject.FindGameObjectsWithTag("Question");
            foreach (GameObject currentQuestion in questions)
            {
                currentQuestion.SetActive(false);
            }
                
            // The answered markers are hidden, but the RoundWon dragon images stay visible, so the
            // round result stays on screen during the pause.
            blueAnsweredSprite.enabled = false;
            redAnsweredSprite.enabled = false;
            // The answered flags stay true for the whole pause. That also keeps KeyPress from
            // accepting new answers until the next question appears.
            if (roundWonTimer > 0)
            {
                roundWonTimer -= Time.deltaTime;
            }
            else if (roundWonTimer <= 0)
            {
                // The flags are cleared before WhoScores is called, because WhoScores scores only
                // when both flags are false. With the order reversed, no round would ever move the
                // flames.
                blueAnswered = false;
                redAnswered = false;
                roundWonCanvas.enabled = false;
                // WhoScores reads the RoundWon images before the next two lines disable them. This
                // order carries the round result into the score.
                WhoScores();
                blueDragonRoundWon.enabled = false;
                redDragonRoundWon.enabled = false;
                blueDragonRound.enabled = true;
                redDragonRound.enabled = true;
                // Resets the pause for the next round. RandomQuestion then either activates the
                // next question or sets gameEnd when none remain, and CheckWinner sees gameEnd
                // from the next frame.
                roundWonTimer = 5f;
                RandomQuestion();
            }
        }
    }

    //This function is used to define who has scored
    public void WhoScores()
    {
        // The round result comes from which RoundWon image is enabled. If only blue's is on, blue
        // scores; if only red's is on, red scores. If both players were correct or both were
        // wrong, the flames do not move. For example, blue pressed the right key and red a wrong
        // one, so only blueDragonRoundWon is on and BlueScores runs.
        if(blueDragonRoundWon.enabled && !redDragonRoundWon.enabled && !blueAnswered && !redAnswered)
        {
            BlueScores();
        }
        else if(redDragonRoundWon.enabled && !blueDragonRoundWon.enabled && !blueAnswered && !redAnswered)
        {
            RedScores();
        }
    }

    //This function is used to random the question that is going to play
    public void RandomQuestion()
    {
        // An empty list means every question has been played. gameEnd is set, nothing is
        // activated, and CheckWinner then decides by comparing widths.
        if (questionList.Count == 0)
        {
            gameEnd = true;
        }
        else
        {
            // The integer overload of Range excludes its upper bound, so with 19 questions left
            // the index is 0 to 18. Activating before RemoveAt uses the element at that index, and
            // removing it keeps only unplayed questions in the list.
            randomIndex = UnityEngine.Random.Range(0, questionList.Count);
            questionList[randomIndex].SetActive(true);
            questionList.RemoveAt(randomIndex);
        }
        
    }

    //This function is used to disable the video that is playing on the questions when it endes
    public void DisableVideoOnEnd()
    {
        // Only active Video-tagged objects are found, so each video is checked every frame until
        // it turns itself off. Each one must carry a VideoPlayer, since GetComponent is
        // dereferenced directly. A video is deactivated once its zero-based frame value, compared
        // as a float, reaches its last frame, frameCount minus one.
        GameObject[] videos = GameObject.FindGameObjectsWithTag("Video");
        foreach(GameObject currentVideo in videos)
        {
            float currentFrame = currentVideo.GetComponent<UnityEngine.Video.VideoPlayer>().frame;
            float totalFrames = currentVideo.GetComponent<UnityEngine.Video.VideoPlayer>().frameCount;
            if(currentFrame >= totalFrames - 1)
            {
                currentVideo.SetActive(false);
            }
        }
    }

    //This function is used to move the blue flame to the right and the red flame to the left
    public void BlueScores()
    {
        // The new widths come from the cached values. One score therefore moves 100 units from red
        // to blue, and the sum of the two widths stays the same. For example, 500 and 500 become
        // 600 and 400. From equal starts of 500, five net blue wins bring red to 0, and
        // CheckWinner then ends the game.
        blueFire.rectTransform.sizeDelta = new Vector2((blueFireCurWidth + 100), 100);
        redFire.rectTransform.sizeDelta = new Vector2((redFireCurWidth - 100), 100);
    }

    //This function is used to move the blue flame to the left and the red flame to the right
    public void RedScores()
    {
        // Mirror of BlueScores: 500 and 500 become 400 and 600, and the total width is unchanged.
        blueFire.rectTransform.sizeDelta = new Vector2((blueFireCurWidth - 100), 100);
        redFire.rectTransform.sizeDelta = new Vector2((redFireCurWidth + 100), 100);
    }

    //This function is used to input the keys of the keyboard
    public void KeyPress()
    {
        //Question 1
        if (question1.activeSelf)
        {
            // Blue answers with A, S and D, and red with J, K and L, as the first, second and
            // third option. GetKeyUp fires on the frame a key is released. Each player's else-if
            // chain takes at most one key per frame, and the !answered guard keeps the first
            // answer. Only the first active question in order 1 to 19 is read, and RandomQuestion
            // activates one per round. For question 1, the first option (A or J) is correct.
            if(Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRoundWon.enabled = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
            }
            else if(Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                // A wrong key only marks the player as answered, which still counts toward
                // starting the round screen. It leaves the plain dragon visible and the RoundWon
                // image off, so WhoScores gives this player nothing.
                blueAnsweredSprite.enabled = true;
                blueAnswered = true;
            }
            else if(Input.GetKeyUp(KeyCode.D) && !blueAnswered) 
            {
                blueAnsweredSprite.enabled = true;
                blueAnswered = true;
            }

            // Red's keys are read in a separate if chain from blue's, so both players can lock in
            // during the same frame. The correct key sets RoundWon and hides the plain dragon,
            // like blue's correct key does.
            if(Input.GetKeyUp(KeyCode.J) && !redAnswered) 
            {
                redAnswered = true;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
                redDragonRound.enabled = false;
            }
            else if(Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
            else if(Input.GetKeyUp(KeyCode.L) && !redAnswered) 
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
            
        }

        //Question2
        else if (question2.activeSelf)
        {
            // Question 2: the second option (S or K) is correct for both players.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnsweredSprite.enabled = true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnsweredSprite.enabled=true;
                blueAnswered = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
        }

        //Question3
        else if (question3.activeSelf)
        {
            // Question 3: the third option (D or L) is correct.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnsweredSprite.enabled = true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnsweredSprite.enabled = true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnswered = true;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
                blueDragonRound.enabled = false;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered= true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            { 
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
        }

        //Question4
        else if (question4.activeSelf)
        {
            // Question 4: the first option (A or J) is correct, even though its labels are the
            // same as question 3's.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnsweredSprite.enabled = true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnsweredSprite.enabled = true;
                blueAnswered = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
        }

        //Question5
        else if (question5.activeSelf)
        {
            // Question 5: the third option (D or L) is correct.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnsweredSprite.enabled = true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnsweredSprite.enabled = true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
        }

        //Question6
        else if (question6.activeSelf)
        {
            // Question 6: the third option (D or L) is correct.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered){
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
        }

        //Question7
        else if (question7.activeSelf)
        {
            // Question 7: the second option (S or K) is correct.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered){
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            } 
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered){
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
        }

        //Question8
        else if (question8.activeSelf)
        {
            // Question 8: the third option (D or L) is correct, although its labels match question
            // 7's.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
        }

        //Question9
        else if (question9.activeSelf)
        {
            // Question 9: the first option (A or J) is correct.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
        }

        //Question10
        else if (question10.activeSelf)
        {
            // Question 10: the second option (S or K) is correct.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered){
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered){
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered){
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
        }

        //Question11
        else if (question11.activeSelf)
        {
            // Question 11: the second option (S or K) is correct.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnsweredSprite.enabled = true;
                blueAnswered = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
        }

        //Question12
        else if (question12.activeSelf)
        {
            // Question 12: the first option (A or J) is correct.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
        }

        //Question13
        else if (question13.activeSelf)
        {
            // Question 13: the second option (S or K) is correct.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;    
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
        }

        //Question14
        else if (question14.activeSelf)
        {
            // Question 14: the first option (A or J) is correct, with the same labels as question
            // 13.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
        }

        //Question15
        else if (question15.activeSelf)
        {
            // Question 15: the third option (D or L) is correct.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
        }

        //Question16
        else if (question16.activeSelf)
        {
            // Question 16: the first option (A or J) is correct.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
        }

        //Question17
        else if (question17.activeSelf)
        {
            // Question 17: the second option (S or K) is correct.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnswered= true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered= true;
            }
        }

        //Question18
        else if (question18.activeSelf)
        {
            // Question 18: the first option (A or J) is correct, with the same labels as question
            // 17.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnsweredSprite.enabled = true;
                blueAnswered = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
        }

        //Question19
        else if (question19.activeSelf)
        {
            // Question 19: the second option (S or K) is correct.
            if (Input.GetKeyUp(KeyCode.A) && !blueAnswered)
            {
                blueAnsweredSprite.enabled = true;
                blueAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.S) && !blueAnswered)
            {
                blueAnswered = true;
                blueDragonRound.enabled = false;
                blueAnsweredSprite.enabled = true;
                blueDragonRoundWon.enabled = true;
            }
            else if (Input.GetKeyUp(KeyCode.D) && !blueAnswered)
            {
                blueAnsweredSprite.enabled= true;
                blueAnswered = true;
            }

            if (Input.GetKeyUp(KeyCode.J) && !redAnswered)
            {
                redAnsweredSprite.enabled = true;
                redAnswered = true;
            }
            else if (Input.GetKeyUp(KeyCode.K) && !redAnswered)
            {
                redAnswered = true;
                redDragonRound.enabled = false;
                redAnsweredSprite.enabled = true;
                redDragonRoundWon.enabled= true;
            }
            else if (Input.GetKeyUp(KeyCode.L) && !redAnswered)
            {
                redAnsweredSprite.enabled= true;
                redAnswered = true;
            }
        }

    }
    
    //This is function is used to change ever button based on the question
    void ChangeTextButtons()
    {
        // Rewrites the three button labels every frame from whichever question is active. Question
        // 1 shares this branch. When no question is active, as during the tutorial or the round
        // screen, no branch matches and the labels keep their last text. buttons needs at least
        // three entries, each with a Text on itself or a child.
        if (question1.activeSelf || question2.activeSelf)
        {
            //I, II, III
            buttons[0].GetComponentInChildren<Text>().text = "I";
            buttons[1].GetComponentInChildren<Text>().text = "II";
            buttons[2].GetComponentInChildren<Text>().text = "III";
        }
        else if(question3.activeSelf)
        {
            //{0,1,2}, {-1,-2}, {-2,-1,0,1,2}
            buttons[0].GetComponentInChildren<Text>().text = "{0, 1, 2}";
            // Questions 3, 4 and 5 share this label set, but KeyPress marks a different correct
            // key for question 4.
            buttons[1].GetComponentInChildren<Text>().text = "{-2, -1}";
            buttons[2].GetComponentInChildren<Text>().text = "{-2, -1, 0, 1, 2}";
        }
        else if (question4.activeSelf)
        {
            //{0,1,2}, {-1,-2}, {-2,-1,0,1,2}
            buttons[0].GetComponentInChildren<Text>().text = "{0, 1, 2}";
            buttons[1].GetComponentInChildren<Text>().text = "{-2, -1}";
            buttons[2].GetComponentInChildren<Text>().text = "{-2, -1, 0, 1, 2}";
        }
        else if (question5.activeSelf)
        {
            //{0,1,2}, {-1,-2}, {-2,-1,0,1,2}
            buttons[0].GetComponentInChildren<Text>().text = "{0, 1, 2}";
            buttons[1].GetComponentInChildren<Text>().text = "{-2, -1}";
            buttons[2].GetComponentInChildren<Text>().text = "{-2, -1, 0, 1, 2}";
        }
        else if (question6.activeSelf)
        {
            //I, II, III
            buttons[0].GetComponentInChildren<Text>().text = "I";
            buttons[1].GetComponentInChildren<Text>().text = "II";
            buttons[2].GetComponentInChildren<Text>().text = "III";
        }
        else if (question7.activeSelf)
        {
            //{1,2},{1,2,3,4},{2}
            buttons[0].GetComponentInChildren<Text>().text = "{1, 2}";
            // Questions 7 and 8 show the same three sets. KeyPress takes the second option for
            // question 7 and the third for question 8.
            buttons[1].GetComponentInChildren<Text>().text = "{1, 2, 3, 4}";
            buttons[2].GetComponentInChildren<Text>().text = "{2}";
        }
        else if (question8.activeSelf)
        {
            //{1,2},{1,2,3,4},{2}
            buttons[0].GetComponentInChildren<Text>().text = "{1, 2}";
            buttons[1].GetComponentInChildren<Text>().text = "{1, 2, 3, 4}";
            buttons[2].GetComponentInChildren<Text>().text = "{2}";
        }
        else if (question9.activeSelf)
        {
            //{1,2,3,4},{2,4,6,8},{0,2,4,6,8}
            buttons[0].GetComponentInChildren<Text>().text = "{1, 2, 3, 4}";
            // Questions 9 and 10 share these labels. The correct option is the first for question
            // 9 and the second for question 10.
            buttons[1].GetComponentInChildren<Text>().text = "{2, 4, 6, 8}";
            buttons[2].GetComponentInChildren<Text>().text = "{0, 2, 4, 6, 8}";
        }
        else if (question10.activeSelf)
        {
            //{1,2,3,4},{2,4,6,8},{0,2,4,6,8}
            buttons[0].GetComponentInChildren<Text>().text = "{1, 2, 3, 4}";
            buttons[1].GetComponentInChildren<Text>().text = "{2, 4, 6, 8}";
            buttons[2].GetComponentInChildren<Text>().text = "{0, 2, 4, 6, 8}";
        }
        else if (question11.activeSelf)
        {
            //I, II, III
            buttons[0].GetComponentInChildren<Text>().text = "I";
            buttons[1].GetComponentInChildren<Text>().text = "II";
            buttons[2].GetComponentInChildren<Text>().text = "III";
        }
        else if (question12.activeSelf)
        {
            //Y = 2/3X, Y = 3/2X, Y = 3X
            buttons[0].GetComponentInChildren<Text>().text = "Y = 2/3X";
            buttons[1].GetComponentInChildren<Text>().text = "Y = 3/2X";
            buttons[2].GetComponentInChildren<Text>().text = "Y = 3X";
        }
        else if (question13.activeSelf)
        {
            //X = 1, Y = 1, Y = X
            buttons[0].GetComponentInChildren<Text>().text = "X = 1";
            // Questions 13 and 14 share these labels. KeyPress takes the second option for
            // question 13 and the first for question 14.
            buttons[1].GetComponentInChildren<Text>().text = "Y = 1";
            buttons[2].GetComponentInChildren<Text>().text = "Y = X";
        }
        else if (question14.activeSelf)
        {
            //X = 1, Y = 1, Y = X
            buttons[0].GetComponentInChildren<Text>().text = "X = 1";
            buttons[1].GetComponentInChildren<Text>().text = "Y = 1";
            buttons[2].GetComponentInChildren<Text>().text = "Y = X";
        }
        else if (question15.activeSelf)
        {
            //Y = X, Y = -1X + 1, Y = 1X + 1
            buttons[0].GetComponentInChildren<Text>().text = "Y = X";
            buttons[1].GetComponentInChildren<Text>().text = "Y = -1X + 1";
            buttons[2].GetComponentInChildren<Text>().text = "Y = 1X + 1";
        }
        else if (question16.activeSelf)
        {
            //I, II, III
            buttons[0].GetComponentInChildren<Text>().text = "I";
            buttons[1].GetComponentInChildren<Text>().text = "II";
            buttons[2].GetComponentInChildren<Text>().text = "III";
        }
        else if (question17.activeSelf)
        {
            //TIME, DISTANCE, NONE
            buttons[0].GetComponentInChildren<Text>().text = "TEMPO";
            // Questions 17 and 18 share these Portuguese labels. KeyPress takes the second option
            // for question 17 and the first for question 18.
            buttons[1].GetComponentInChildren<Text>().text = "DISTÂNCIA";
            buttons[2].GetComponentInChildren<Text>().text = "NÃO TEM";
        }
        else if (question18.activeSelf)
        {
            //TIME, DISTANCE, NONE
            buttons[0].GetComponentInChildren<Text>().text = "TEMPO";
            buttons[1].GetComponentInChildren<Text>().text = "DISTÂNCIA";
            buttons[2].GetComponentInChildren<Text>().text = "NÃO TEM";
        }
        else if (question19.activeSelf)
        {
            //30 MIN, 1 HOUR, 2 HOURS
            buttons[0].GetComponentInChildren<Text>().text = "30 MINUTOS";
            // The label text is shown as written, in Portuguese like the winner messages set in
            // CheckWinner.
            buttons[1].GetComponentInChildren<Text>().text = "1 HORA";
            buttons[2].GetComponentInChildren<Text>().text = "2 HORAS";
        }
    }
}
