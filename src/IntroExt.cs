/*
 * Loads the AnaMenu scene once more than 3 seconds have passed since startup.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class IntroExt : MonoBehaviour
{
    void Update()
    {
        if (Time.time > 3)
        {
            SceneManager.LoadScene("AnaMenu");
        }
    }
}
