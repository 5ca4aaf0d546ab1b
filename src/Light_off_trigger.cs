/*
 * Deactivates the flashlight object when the object tagged MainCamera enters. Any later release of
 * O reactivates it; Flashlight uses that same key to toggle its light.
 */
using UnityEngine;

public class Light_off_trigger : MonoBehaviour
{   
    public GameObject flashlight;
    void OnTriggerEnter (Collider colider)
    {
        if(colider.gameObject.tag == "MainCamera")
        {
            flashlight.SetActive(false);
        }
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.O))
        {   
            flashlight.SetActive(true);
        }
    }
}
