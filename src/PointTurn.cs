/*
 * Spins the object about its z axis at 90 degrees per second.
 */
using UnityEngine;

public class PointTurn : MonoBehaviour
{
    void FixedUpdate()
    {
        transform.Rotate(new Vector3(0, 0, 45) * Time.deltaTime * 2);
    }
}
