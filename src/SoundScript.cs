/*
 * Drives a mute button. At start, the saved "stateSes" flag sets the global AudioListener volume,
 * the button sprite and the label. Each MusicOnOff call flips all three and saves the new state.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class SoundScript : MonoBehaviour
{
    public Button Sound;
    public Sprite on, off;
    private bool muted;
    public Text State;
    void Start()
    {
        Sound = GetComponent<Button>();
        // Any value other than 1 starts muted, including the default 0 when the key was never
        // saved.
        if (PlayerPrefs.GetInt("stateSes") == 1) //Müzik actrıp kapatma Bölümü
        {
            // Sound is on, so the next click mutes it.
            muted = false;
            Sound.image.overrideSprite = on;
            AudioListener.volume = 1;
            State.text = "Müzik Açık";
        }
        else
        {
            muted = true;
            Sound.image.overrideSprite = off;
            AudioListener.volume = 0;
            State.text = "Müzik Kapalı";
        }

    }

    //Button Tıklaması Sonucunda  müzik Açıyoruz
    public void MusicOnOff() // Sesi Action True False Olarak Ayarlama
    { 
        Debug.Log(muted);
        // muted always holds the opposite of the stored flag, so it decides which branch restores
        // sound.
        if (muted)
        {
             Debug.Log("MET-ON");
             muted = false;
            Sound.image.overrideSprite = on;
            AudioListener.volume = 1;
            State.text = "Müzik Açık";
            PlayerPrefs.SetInt("stateSes", 1);
        }
        else
        {
            Debug.Log("MET-OFF");
            muted = true;
            Sound.image.overrideSprite = off;
            AudioListener.volume = 0;
            PlayerPrefs.SetInt("stateSes", 0);
            State.text = "Müzik Kapalı";
        }
    }
}
