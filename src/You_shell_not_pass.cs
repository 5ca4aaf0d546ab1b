/*
 * Hides wall at Start and shows it when any collider enters this trigger.
 */
using UnityEngine;

public class You_shell_not_pass : MonoBehaviour
{   
    public GameObject wall;

    void Start()
    {
        wall.SetActive(false);
    }

    void OnTriggerEnter (Collider other)
    {
        wall.SetActive(true);
    }
}
