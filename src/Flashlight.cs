/*
 * Toggles the Light component on this object each time the O key is released.
 */
using UnityEngine;

public class Flashlight : MonoBehaviour
{
    Light myLight;

    void Start ()
    {
    	myLight = GetComponent<Light>();
    }

    void Update ()
    {
        if (Input.GetKeyUp(KeyCode.O))
        {   
            myLight.enabled = !myLight.enabled;
        }
    }
}
