/*
 * Destroys Cage once both signal lights have set their exit flags.
 */
using UnityEngine;

public class Exit_open : MonoBehaviour
{   
    public GameObject Cage;

    void Update ()
    {   
        if (Signal_light_1.exit_open_1 == true && Signal_light_2.exit_open_2 == true)
        Destroy(Cage);
    }
}
