using UnityEngine;

public class TrambolinCode : MonoBehaviour
{
    Rigidbody fizik;
    Vector3 deger;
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
            deger = new Vector3(0 , TrambolinJump, ForgetSpeed);
            fizik = GetComponent<Rigidbody>();
            fizik.AddForce(deger);
            trampolineHitTime = Time.time;
        }

    }
    private void OnTriggerStay(Collider other) {
        if (other.tag == "Cataput" )
        {

            // On a "Cataput", the force is repeated on every physics step once 1.5 s have passed
            // since the last trampoline hit; trampolineHitTime starts at 0.
            if (trampolineHitTime + 1.5f < Time.time) {

                deger = new Vector3(0, TrambolinJump, ForgetSpeed);
                fizik = GetComponent<Rigidbody>();
                fizik.AddForce(deger);
            }
        }
    }
}
