/*
 * When this object's trigger meets a "Point" object, removes it, plays the pickup clip from this
 * object's AudioSource and spawns the effect prefab where it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class PointDestroy : MonoBehaviour
{
    AudioSource PointUpAudio;
    public AudioClip ps;
    public GameObject effect;
    GameObject[] Points;
    float pointGetTime;
    byte destroyPoint;
    // Start is called before the first frame update
    void Start()
    {
        PointUpAudio = GetComponent<AudioSource>();
        pointGetTime = Time.time;
    }
    private void OnTriggerEnter(Collider other) {
        if (other.tag == "Point")
        {
            // Destroy takes effect at the end of the frame, so other.transform.position can still
            // be read for the effect below.
            Destroy(other.gameObject);
            destroyPoint += 1;
            Debug.Log("EKLENDİ");
            pointGetTime += 1;
            PointUpAudio.clip = ps;
            PointUpAudio.Play();
            Instantiate(effect, other.transform.position, Quaternion.identity);
        }
          
    }
}
