using UnityEngine;

public class YuriyenYol : MonoBehaviour
{
    public float hiz;
    public float to;
    public float target;
    private bool Yon = true;

    private void FixedUpdate()
    {

        if (Yon)
        {
            // Moves hiz units per physics step between z = to and z = target, turning around at each end.
            if (transform.position.z < target)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + hiz);
            }
            else
            {
                Yon = false;
            }
        }

        if (!Yon)
        {
            if (transform.position.z > to)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - hiz);
            }
            else
            {
                Yon = true;
            }
        }
    }
}
