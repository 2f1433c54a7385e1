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

    // Update is called once per frame
    void Update()
    {
        // Moves hiz units per frame, so the speed depends on the frame rate.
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
