/*
 * Spawns one Kar copy every frame at a random point inside the box marked by four objects, at the
 * height of Next.
 */
using UnityEngine;

public class KarYagdir : MonoBehaviour
{
    public GameObject beHind;
    public GameObject Next;
    public GameObject Left;
    public GameObject Right;
    public GameObject Kar;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Instantiate(Kar, new Vector3(Random.Range(Right.transform.position.x, Left.transform.position.x), Next.transform.position.y, Random.Range(Next.transform.position.z, beHind.transform.position.z)), Quaternion.identity);
    }
}
