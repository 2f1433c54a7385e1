using UnityEngine;

public class StonClonCode : MonoBehaviour
{
    public GameObject ClonPos;
    public GameObject clonObj;
    public float time;
    public float totalTime = 1f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spawns clonObj after more than totalTime seconds have gone by; time is public and can be
        // preset to change when the first spawn happens.
        if (time > totalTime)
        {
            Instantiate(clonObj, ClonPos.transform.position, Quaternion.identity);
            time = 0;
        }
        else
        {
            time += Time.deltaTime;
        }
        
    }
}
