using System.Collections;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;

public class introcode1 : MonoBehaviour
{
    public RawImage rawImage;
    public VideoPlayer videoPlayer;
    public AudioSource audioSource;


    void Start()
    {
        StartCoroutine(PlayVideo());
    }


    /// <summary>
    /// Waits at most one second for the video to be prepared: the break leaves the loop after the
    /// first wait, so playback may start before it is ready.
    /// </summary>
    IEnumerator PlayVideo()
    {
        videoPlayer.Prepare();
        WaitForSeconds waitForSeconds = new WaitForSeconds(1);
        while (!videoPlayer.isPrepared)
        {
            yield return waitForSeconds;
            break;
        }

        // The texture is assigned only after Prepare, so it may still be null here if the video is
        // not ready.
        rawImage.texture = videoPlayer.texture;
        videoPlayer.Play();
        audioSource.Play();
    }
}
