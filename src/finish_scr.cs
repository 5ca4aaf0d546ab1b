/*
 * Quits the application when an object tagged MainCamera enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class finish_scr : MonoBehaviour
{   
    void OnTriggerEnter (Collider colider)
    {
            if(colider.gameObject.tag == "MainCamera")
            {
                Application.Quit();
            }
    }
}
