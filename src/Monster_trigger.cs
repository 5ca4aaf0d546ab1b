/*
 * Keeps monster inactive from Start. When the object tagged MainCamera enters, activates the
 * monster and destroys DirectionalLight.
 */
using UnityEngine;

public class Monster_trigger : MonoBehaviour
{   
    public GameObject monster;
    public GameObject DirectionalLight;

    void Start()
    {
        monster.SetActive(false);
    }
    void OnTriggerEnter (Collider colider)
    {
        if(colider.gameObject.tag == "MainCamera")
        {
            monster.SetActive(true);
            Destroy(DirectionalLight);
        }
    }
}
