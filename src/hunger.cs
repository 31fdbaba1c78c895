/*
 * Empties a UI image's fill over time while coolingDown is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class hunger : MonoBehaviour
{
    public Image cooldown;
    public bool coolingDown;
    public float waitTime = 30.0f;

    private void FixedUpdate()
    {
        if (coolingDown)
        {
            // A full fill empties in waitTime seconds.
            cooldown.fillAmount -= 1.0f / waitTime * Time.deltaTime;
        }
    }
}
