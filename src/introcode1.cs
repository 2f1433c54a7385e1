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
    /// Waits, a second at a time, until the video is prepared, so playback starts only when it is ready.
    /// </summary>
    IEnumerator PlayVideo()
    {
        videoPlayer.Prepare();
        WaitForSeconds waitForSeconds = new WaitForSeconds(1);
        while (!videoPlayer.isPrepared)
        {
            yield return waitForSeconds;
        }

        // The texture is assigned only after Prepare, so it is set here once the video is ready.
        rawImage.texture = videoPlayer.texture;
        videoPlayer.Play();
        audioSource.Play();
    }
}
