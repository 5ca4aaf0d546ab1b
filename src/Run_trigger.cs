/*
 * Hides both die triggers at Start and shows them when the object tagged MainCamera enters. This
 * arms them only after the player has passed through this trigger.
 */
using UnityEngine;

public class Run_trigger : MonoBehaviour
{   
    public GameObject die_trigger_1;
    public GameObject die_trigger_2;

    void Start()
    {
        die_trigger_1.SetActive(false);
        die_trigger_2.SetActive(false);
    }

    void OnTriggerEnter (Collider colider)
    {
        if(colider.gameObject.tag == "MainCamera")
        {
            die_trigger_1.SetActive(true);
            die_trigger_2.SetActive(true);
        }
    }
}
