using UnityEngine;

public class MenuAnimate : MonoBehaviour
{
    public Transform lv1;
    // Start is called before the first frame update
    void Start()
    {
        // Starts the transform at y = 250, then slides it down by 1 unit per physics step until y
        // reaches 134.
        lv1.position = new Vector2(lv1.position.x, 250);
    }

    void FixedUpdate()
    {
        if (lv1.position.y > 134)
        {
            lv1.position = new Vector2(lv1.position.x, lv1.position.y - 1);
        }
    }
}
