using UnityEngine;

public class TextYokOl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other) {
        if (other.tag == "Player")
        {
            // Disappears the first time the player touches it.
            Destroy(transform.gameObject);
        }
    }
}
