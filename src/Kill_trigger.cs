/*
 * Loads the scene at build index numberScene when an object tagged MainCamera enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Kill_trigger : MonoBehaviour
{   
    public int numberScene;
    
    void OnTriggerEnter (Collider colider)
    {
        if(colider.gameObject.tag == "MainCamera")
        {   
            SceneManager.LoadScene(numberScene);
        }
    }
}
