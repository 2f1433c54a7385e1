using UnityEngine;

public class JumpScript : MonoBehaviour
{
    Rigidbody fizik;
    AudioSource JumpAudio;
    public int ZiplamaDegeri = 325;
    public AudioClip js;

    private bool grounded;
    // Start is called before the first frame update
    void Start()
    {
        fizik = GetComponent<Rigidbody>();
        JumpAudio = GetComponent<AudioSource>();
    }
    public void jumper()
    {
        // grounded is set to true while touching anything not tagged "Point", and reset on any
        // collision exit.
        if(grounded == true)
        {
            // A single AddForce call in the default Force mode, so ZiplamaDegeri sets how strong
            // the jump is.
            fizik.AddForce(new Vector3(0, ZiplamaDegeri, 0));
            JumpAudio.clip = js;
            JumpAudio.Play();
        }
       
        

    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag != "Point")
        {
        }
    }
    private void OnCollisionStay(Collision collision)
    {
        if (collision.collider.tag != "Point")
        {
            grounded = true;
        }
    }
    private void OnCollisionExit(Collision collision)
    {
        // Any exit clears the flag, even while another contact is still held, until the next
        // OnCollisionStay sets it again.
        grounded = false;
    }
}
