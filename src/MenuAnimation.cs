using UnityEngine;

public class MenuAnimation : MonoBehaviour
{
    public GameObject Pointer;

    public GameObject block;
    float nextSpawnTime;
    // Start is called before the first frame update
    void Start()
    {
       
        
    }

    void FixedUpdate()
    {
        // Spawns a block every 0.6 seconds at a random child of Pointer.
        if (nextSpawnTime <= Time.time)
        {
            Instantiate(block, Pointer.transform.GetChild(Random.Range(0, Pointer.transform.childCount)).position, Quaternion.identity);
            Debug.Log("aaaaaa");
            nextSpawnTime = Time.time + 0.6f;
        }
        

    }
}
