/*
 * Plays two intro clips at fixed times since startup, each on its own audio source.
 */
using UnityEngine;

public class IntroAudio : MonoBehaviour
{
    public AudioClip hurtSound;
    public AudioSource soundSource;
    public AudioClip hurtSound1;
    public AudioSource soundSource1;
    // Update is called once per frame
    void Update()
    {
        // Restarts the clip if it stops inside the 6 to 7 second window.
        if(Time.time > 6 && Time.time < 7&& !soundSource.isPlaying)
        {
            soundSource.clip = hurtSound;
            soundSource.Play();
        }
        if (Time.time > 4 && Time.time < 5 && !soundSource1.isPlaying)
        {
            soundSource1.clip = hurtSound1;
            soundSource1.Play();
        }
    }
}
