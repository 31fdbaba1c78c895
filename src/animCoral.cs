/*
 * Sways an object back and forth around its starting rotation on a sine wave with a random period.
 */
using UnityEngine;

public class animCoral : MonoBehaviour
{
    private Quaternion _initialOrientation;

    public Vector3 amplitude = new Vector3(30.0f, 0.0f, 0.0f);
    public float period;


    private void Start()
    {
        _initialOrientation = transform.localRotation;
        // With int arguments, Random.Range gives 6 to 19 seconds, never 20.
        period = Random.Range(6, 20);
    }

    private void Update()
    {
        float sinValue = Mathf.Sin((2.0f * Mathf.PI * Time.time) / period);
        Vector3 newAngles = amplitude * sinValue;
        transform.localRotation = _initialOrientation * Quaternion.Euler(newAngles);
    }
}
