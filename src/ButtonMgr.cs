/*
 * Activates the second shark and joystick for a two-player setting, and reveals retry once the
 * stored shark value reaches 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonMgr : MonoBehaviour
{
    public GameObject retry;

    public GameObject shark_1;
    public GameObject joystick_1;
    public GameObject shark_2;
    public GameObject joystick_2;

    void Awake()
    {
        if (PlayerPrefs.GetInt("Player") == 2)
        {

            shark_2.SetActive(true);
            joystick_2.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame; nothing here hides retry again.
        if (PlayerPrefs.GetInt("Shark") == 0)
        {
            retry.SetActive(true);
        }

    }
    
}
