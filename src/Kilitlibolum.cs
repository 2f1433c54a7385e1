/*
 * Hides two images and a text at scene start once the saved "point" total is 40 or more.
 */
using UnityEngine;
using UnityEngine.UI;

public class Kilitlibolum : MonoBehaviour
{
    public Image i1;
    public Image i2;
    public Text t1;
    void Start()
    {
        if (PlayerPrefs.GetInt("point") >= 40)
        {
            i1.gameObject.SetActive(false);
            i2.gameObject.SetActive(false);
            t1.gameObject.SetActive(false);
        }
    }
}
