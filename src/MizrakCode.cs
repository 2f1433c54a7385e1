using UnityEngine;

public class MizrakCode : MonoBehaviour
{
    Vector3 resPos;

    public float hiz = 1f;
    // Start is called before the first frame update
    void Start()
    {
        // Remembers the spawn position so the object can loop back to it.
        resPos = transform.position;
    }

    // FixedUpdate is called once per physics step, and not while the time scale is 0
    void FixedUpdate()
    {
        // Moves hiz units per physics step, so the speed does not depend on the frame rate.
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - hiz);
    }
    private void OnTriggerExit(Collider other) {
        if(other.tag == "Bottom")
        {
            // Leaving a "Bottom" trigger sends the object back to its start position.
            transform.position = resPos;
        }
    }
}
