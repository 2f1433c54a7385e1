/*
 * Handles the end of a level for the player object. Leaving the "Finish" trigger shows the result
 * buttons and saves progress and score. Touching a "Dusman" object shows the retry buttons and
 * plays a death sound, unless the "Developer" flag is set. Both cases hide the jump button and
 * joystick and deactivate this object. The score is the number of children removed from block
 * since Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelUp : MonoBehaviour
{
    public Button OlmadiBu;
    public Button next;
    public Button home;
    public Button jump;
    public Button TryIt;
    public Image joystck;
    private int blockStartCount;
    public GameObject block;
    Rigidbody fizik;
    Vector3 deger;
    int gecenZaman;
    public AudioClip DeatClip;
    private AudioSource DeatAudio;
    // Start is called before the first frame update
    void Start()
    {
        DeatAudio = GetComponent<AudioSource>();
        next.gameObject.SetActive(false);
        home.gameObject.SetActive(false);
        TryIt.gameObject.SetActive(false);
        jump.gameObject.SetActive(true);
        joystck.gameObject.SetActive(true);
        transform.gameObject.SetActive(true);
        OlmadiBu.gameObject.SetActive(false);
        // Counted once at start, so that the finish can tell how many children were removed during
        // the run.
        blockStartCount = block.transform.childCount;
    }
    private void OnTriggerExit(Collider other) {
        if(other.tag == "Finish")
        {
            next.gameObject.SetActive(true);
        home.gameObject.SetActive(true);
        OlmadiBu.gameObject.SetActive(true);
        // Scene names must parse as integers here. Progress advances only when the current scene
        // is at or beyond the saved level: level 2 in scene "2" becomes 3, while replaying scene
        // "1" leaves it at 3.
        if (PlayerPrefs.GetInt("level") <= System.Convert.ToInt32(SceneManager.GetActiveScene().name))
        {
            PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") + 1);
        }
        jump.gameObject.SetActive(false);
            joystck.gameObject.SetActive(false);
            transform.gameObject.SetActive(false);
        int collectedPoints = blockStartCount - block.transform.childCount;
        PlayerPrefs.SetInt(SceneManager.GetActiveScene().name+"1", collectedPoints);
        if (other.tag =="Finish")
            {
                // Only an improvement adds to the "point" total: with a best of 3 and a run of 5,
                // the total grows by 2 and 5 is saved as the new best.
                if (PlayerPrefs.GetInt(SceneManager.GetActiveScene().name) < collectedPoints)
                {
                    PlayerPrefs.SetInt("point", PlayerPrefs.GetInt("point") + collectedPoints - PlayerPrefs.GetInt(SceneManager.GetActiveScene().name));
                    PlayerPrefs.SetInt(SceneManager.GetActiveScene().name, collectedPoints);
                }
            }
            PlayerPrefs.SetInt("canKal", PlayerPrefs.GetInt("canKal") + 1);
        }
        
    }
    private void OnTriggerEnter(Collider Col) {
        if (Col.tag == "Dusman" && PlayerPrefs.GetInt("Developer") == 0)
        {
            TryIt.gameObject.SetActive(true);
            home.gameObject.SetActive(true);
            jump.gameObject.SetActive(false);
            joystck.gameObject.SetActive(false);
            transform.gameObject.SetActive(false);
            DeatAudio.clip = DeatClip;
            DeatAudio.Play();
        }
        else
        {

        }
        
       
    }

}
