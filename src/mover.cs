/*
 * Moves the object along its local x axis at speed units per second.
 */
using UnityEngine;

public class mover : MonoBehaviour
{
    public int speed;

    private void FixedUpdate()
    {
        transform.Translate(Vector3.right * Time.deltaTime * speed);
    }
}
