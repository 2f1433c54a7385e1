using UnityEngine;

public class TrambolinCode : MonoBehaviour
{
    Rigidbody fizik;
    public float TrambolinJump;
    int gecenZaman;
    public float ForgetSpeed = 150;

    float trampolineHitTime;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter(Collider Col) {
        if (Col.tag == "Trambolin")
        {

            // Pushes up and forward along z in a single frame.
            fizik = GetComponent<Rigidbody>();
            fizik.AddForce(new Vector3(0, TrambolinJump, ForgetSpeed));
            trampolineHitTime = Time.time;
        }

    }
    private void OnTriggerStay(Collider other) {
        if (other.tag == "Cataput" )
        {

            // On a "Cataput", the force is repeated on every physics step once 1.5 s have passed
            // since the last trampoline hit; trampolineHitTime starts at 0.
            if (trampolineHitTime + 1.5f < Time.time) {

                fizik = GetComponent<Rigidbody>();
                fizik.AddForce(new Vector3(0, TrambolinJump, ForgetSpeed));
            }
        }
    }
}
