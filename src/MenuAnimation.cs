using UnityEngine;

public class MenuAnimation : MonoBehaviour
{
    public GameObject Pointer;

    public GameObject block;
    int gecenZaman;
    // Start is called before the first frame update
    void Start()
    {
       
        
    }

    void FixedUpdate()
    {
        // gecenZaman is an int, so Time.time + 0.6 is rounded to a whole second. Spawns therefore
        // happen about once per second, not every 0.6 seconds.
        if (gecenZaman <= Time.time)
        {
            Instantiate(block, Pointer.transform.GetChild(Random.Range(0, Pointer.transform.childCount)).transform.position, Quaternion.identity);
            Debug.Log("aaaaaa");
            gecenZaman = System.Convert.ToInt32(Time.time + 0.6f);
        }
        

    }
}
