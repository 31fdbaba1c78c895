/*
 * Destroys any object colliding with this one unless it is tagged Destroyer.
 */
using UnityEngine;

public class destroyAll : MonoBehaviour
{
    
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag != "Destroyer")
        Destroy(collision.gameObject);
    }
}
