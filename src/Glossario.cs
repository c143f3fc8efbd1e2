/*
 * Drives a glossary scene that cycles through nine video objects held in videos, showing one at a
 * time, and can return to the MainMenu scene. Update reads the keys V, S, A and D, and NextVideo,
 * PreviousVideo, PlayVideo and MainMenu repeat the same steps as public methods. The intro and
 * conceito fields are shared state. Each switch calls ResetVideo first, which shows the stored
 * intro and hides the conceito image. The next play request then looks both up again by name, so
 * it acts on whichever Intro and Conceito are active at that moment.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class Glossario : MonoBehaviour {
    /// <summary>
    /// Read with fixed indices 0 to 8, so it must hold at least nine entries; the else-if chains
    /// act on the lowest-indexed active entry, so only one should be active at a time.
    /// </summary>
    public GameObject[] videos;
    public GameObject intro;
    public GameObject conceito;

    /// <summary>
    /// GameObject.Find returns only active objects, so objects named Intro and Conceito must be
    /// active when the scene starts for these fields to be set.
    /// </summary>
    private void Start() {
        intro = GameObject.Find("Intro");
        conceito = GameObject.Find("Conceito");
    }

    private void Update() {
        if(Input.GetKeyDown(KeyCode.V)) {
            SceneManager.LoadScene("MainMenu");
        }
        else if(Input.GetKeyDown(KeyCode.S)) {
            // This branch runs only once a play request has hidden the stored intro; until then
            // the else branch starts the video instead.
            if(!intro.activeSelf) {
                // Seeking to frame 0 and playing restarts the clip that is already showing, even
                // once it has finished, without looking anything up again.
                conceito.GetComponent<VideoPlayer>().frame = 0;
                conceito.GetComponent<VideoPlayer>().Play();
                // RECOMEÇAR VIDEO
            }
            else {
                // After a switch, ResetVideo has reactivated the old intro, so its activeSelf is
                // true and this branch runs; finding by name again binds the fields to the Intro
                // and Conceito that are active now, such as those of the newly shown video.
                intro = GameObject.Find("Intro");
                intro.SetActive(false);

                conceito = GameObject.Find("Conceito");
                // ResetVideo disables this RawImage, so it is enabled again before Play to make
                // the video visible.
                conceito.GetComponent<UnityEngine.UI.RawImage>().enabled = true;
                conceito.GetComponent<VideoPlayer>().Play();
            }
        }
        else if(videos[0].activeSelf) {
            // Conceito - Memória
            if (Input.GetKeyDown(KeyCode.A)) {
                // A on the first video wraps to index 8, and D on index 8 wraps back to 0, so the
                // nine videos form a loop.
                ResetVideo();
                // ResetVideo runs before the current video is deactivated, so the intro is
                // restored and the image hidden on the objects still stored in the fields.
                videos[0].SetActive(false);
                videos[8].SetActive(true);
            }
            else if (Input.GetKeyDown(KeyCode.D)) {
                ResetVideo();
                videos[0].SetActive(false);
                videos[1].SetActive(true);
            }
        }
        else if(videos[1].activeSelf) {
            // Memória - Espaço
            if(Input.GetKeyDown(KeyCode.A)) {
                ResetVideo();
                videos[1].SetActive(false);
                videos[0].SetActive(true);
            }
            else if (Input.GetKeyDown(KeyCode.D)) {
                ResetVideo();
                videos[1].SetActive(false);
                videos[2].SetActive(true);
            }
        }
        else if (videos[2].activeSelf) {
            // Espaço - Tempo
            if (Input.GetKeyDown(KeyCode.A)) {
                ResetVideo();
                videos[2].SetActive(false);
                videos[1].SetActive(true);
            }
            else if (Input.GetKeyDown(KeyCode.D)) {
                ResetVideo();
                videos[2].SetActive(false);
                videos[3].SetActive(true);
            }
        }
        else if (videos[3].activeSelf) {
            // Tempo - MC
            if (Input.GetKeyDown(KeyCode.A)) {
                ResetVideo();
                videos[3].SetActive(false);
                videos[2].SetActive(true);
            }
            else if (Input.GetKeyDown(KeyCode.D)) {
                ResetVideo();
                videos[3].SetActive(false);
                videos[4].SetActive(true);
            }
        }
        else if (videos[4].activeSelf) {
            // MC - MLP
            if (Input.GetKeyDown(KeyCode.A)) {
                ResetVideo();
                videos[4].SetActive(false);
                videos[3].SetActive(true);
            }
            else if (Input.GetKeyDown(KeyCode.D)) {
                ResetVideo();
                videos[4].SetActive(false);
                videos[5].SetActive(true);
            }
        }

        else if (videos[5].activeSelf) {
            // MLP - MLT
            if (Input.GetKeyDown(KeyCode.A)) {
                ResetVideo();
                videos[5].SetActive(false);
                videos[4].SetActive(true);
            }
            else if (Input.GetKeyDown(KeyCode.D)) {
                ResetVideo();
                videos[5].SetActive(false);
                videos[6].SetActive(true);
            }
        }

        else if (videos[6].activeSelf) {
            // MLT - Executivas
            if (Input.GetKeyDown(KeyCode.A)) {
                ResetVideo();
                videos[6].SetActive(false);
                videos[5].SetActive(true);
            }
            else if (Input.GetKeyDown(KeyCode.D)) {
                ResetVideo();
                videos[6].SetActive(false);
                videos[7].SetActive(true);
            }
        }

        else if (videos[7].activeSelf) {
            // Executivas - Atencao
            if (Input.GetKeyDown(KeyCode.A)) {
                ResetVideo();
                videos[7].SetActive(false);
                videos[6].SetActive(true);
            }
            else if (Input.GetKeyDown(KeyCode.D)) {
                ResetVideo();
                videos[7].SetActive(false);
                videos[8].SetActive(true);
            }
        }
        else if (videos[8].activeSelf) {
            // Atencao - Conceito
            if (Input.GetKeyDown(KeyCode.A)) {
                ResetVideo();
                videos[8].SetActive(false);
                videos[7].SetActive(true);
            }
            else if (Input.GetKeyDown(KeyCode.D)) {
                ResetVideo();
                videos[8].SetActive(false);
                videos[0].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same forward step as D in Update: hide the active video and show the next index, with 8
    /// going to 0; nothing happens when no entry is active.
    /// </summary>
    public void NextVideo() {
        if (videos[0].activeSelf) {
            // Conceito - Memória
            ResetVideo();
            videos[0].SetActive(false);
            videos[1].SetActive(true);
        }
        else if (videos[1].activeSelf) {
            // Memória - Espaço
                ResetVideo();
                videos[1].SetActive(false);
                videos[2].SetActive(true);
        }
        else if (videos[2].activeSelf) {
            // Espaço - Tempo
                ResetVideo();
                videos[2].SetActive(false);
                videos[3].SetActive(true);
        }
        else if (videos[3].activeSelf) {
            // Tempo - MC
                ResetVideo();
                videos[3].SetActive(false);
                videos[4].SetActive(true);
        }
        else if (videos[4].activeSelf) {
            // MC - MLP
                ResetVideo();
                videos[4].SetActive(false);
                videos[5].SetActive(true);
        }
        else if (videos[5].activeSelf) {
            // MLP - MLT
                ResetVideo();
                videos[5].SetActive(false);
                videos[6].SetActive(true);
        }
        else if (videos[6].activeSelf) {
            // MLT - Executivas
                ResetVideo();
                videos[6].SetActive(false);
                videos[7].SetActive(true);
        }
        else if (videos[7].activeSelf) {
            // Executivas - Atencao
                ResetVideo();
                videos[7].SetActive(false);
                videos[8].SetActive(true);
        }
        else if (videos[8].activeSelf) {
            // Atencao - Conceito
                ResetVideo();
                videos[8].SetActive(false);
                videos[0].SetActive(true);
        }
    }

    /// <summary>
    /// Same backward step as A in Update, with index 0 going to 8; for example, with videos[3]
    /// active it resets, hides 3 and shows 2.
    /// </summary>
    public void PreviousVideo() {
        if (videos[0].activeSelf) {
            ResetVideo();
            videos[0].SetActive(false);
            videos[8].SetActive(true);
        }
        else if (videos[1].activeSelf) {
            ResetVideo();
            videos[1].SetActive(false);
            videos[0].SetActive(true);
        }
        else if (videos[2].activeSelf) {
            ResetVideo();
            videos[2].SetActive(false);
            videos[1].SetActive(true);
        }
        else if (videos[3].activeSelf) {
            ResetVideo();
            videos[3].SetActive(false);
            videos[2].SetActive(true);
        }
        else if (videos[4].activeSelf) {
            ResetVideo();
            videos[4].SetActive(false);
            videos[3].SetActive(true);
        }
        else if (videos[5].activeSelf) {
            ResetVideo();
            videos[5].SetActive(false);
            videos[4].SetActive(true);
        }
        else if (videos[6].activeSelf) {
            ResetVideo();
            videos[6].SetActive(false);
            videos[5].SetActive(true);
        }
        else if (videos[7].activeSelf) {
            ResetVideo();
            videos[7].SetActive(false);
            videos[6].SetActive(true);
        }
        else if (videos[8].activeSelf) {
            ResetVideo();
            videos[8].SetActive(false);
            videos[7].SetActive(true);
        }
    }

    /// <summary>
    /// Same logic as the S key in Update: the first call for a video hides its intro and starts the
    /// Conceito player, and later calls rewind it to frame 0 until a switch restores the intro.
    /// </summary>
    public void PlayVideo() {
        if (!intro.activeSelf) {
            conceito.GetComponent<VideoPlayer>().frame = 0;
            conceito.GetComponent<VideoPlayer>().Play();
            // RECOMEÇAR VIDEO
        }
        else {
            intro = GameObject.Find("Intro");
            intro.SetActive(false);

            conceito = GameObject.Find("Conceito");
            conceito.GetComponent<UnityEngine.UI.RawImage>().enabled = true;
            conceito.GetComponent<VideoPlayer>().Play();
        }
    }
        
    /// <summary>
    /// Neither stops nor rewinds the VideoPlayer; it only restores the intro and hides the
    /// RawImage, and that reactivated intro is what sends the next PlayVideo or S press into the
    /// start branch.
    /// </summary>
    public void ResetVideo() {
        intro.SetActive(true);
        conceito.GetComponent<UnityEngine.UI.RawImage>().enabled = false;
    }

    public void MainMenu() {
        SceneManager.LoadScene("MainMenu");
    }
}
