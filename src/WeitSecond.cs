using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class WeitSecond : MonoBehaviour
{
    public float weritforsecond;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Time.time counts from app start, so a later scene with this script switches to Intro
        // straight away.
        if (Time.time > weritforsecond)
        {
            SceneManager.LoadScene("Intro");
        }
    }
}
