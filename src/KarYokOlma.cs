using UnityEngine;

public class KarYokOlma : MonoBehaviour
{
    private float startTime;
    void Start()
    {
        startTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        // Each instance removes itself 10 seconds after it starts.
        if (startTime + 10 < Time.time)
        {
            Destroy(gameObject);
        }
    }
}
