/*
 * Spawns one OBJ copy at InPos the first time a "Player" object touches this one, by trigger or by
 * collision.
 */
using UnityEngine;

public class TextClonMate : MonoBehaviour
{
    public GameObject InPos;
    public GameObject OBJ;
    public Rigidbody kinmtc;
    bool canSpawn = true;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other) {
        if (other.tag == "Player" && canSpawn)
        {
            // kinmtc is switched to kinematic and straight back within the same call.
            kinmtc.isKinematic = true;
            kinmtc.isKinematic = false;
            // canSpawn is shared by both handlers, so whichever fires first is the only one that
            // spawns.
            canSpawn = false;
            Instantiate(OBJ,InPos.transform.position,Quaternion.identity);
        }
        
    }
    private void OnCollisionEnter(Collision other) {
        if (other.gameObject.tag == "Player" && canSpawn)
        {
            kinmtc.isKinematic = true;
            kinmtc.isKinematic = false;
            canSpawn = false;
            Instantiate(OBJ, InPos.transform.position, Quaternion.identity);
        }
    }
}
