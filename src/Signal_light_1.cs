using UnityEngine;

public class Signal_light_1 : MonoBehaviour
{   
    public GameObject Pad;
    public static bool exit_open_1 = false;

    void Start ()
    {
        Pad.GetComponent<Renderer>().material.color = Color.red;
        // Static, so a reloaded scene starts closed again.
        exit_open_1 = false;
    }

    void Update ()
    {
        // All six A tiles must hold their key state at the same moment.
        if(Case_A_1.key_A_1 == true && Case_A_2.key_A_2 == true && Case_A_3.key_A_3 == true && Case_A_4.key_A_4 == true && Case_A_5.key_A_5 == true && Case_A_6.key_A_6 == true)
        {
            Pad.GetComponent<Renderer>().material.color = Color.green;
            // Once set, this flag is cleared only by Start, even if a tile moves on.
            exit_open_1 = true;
        }
    }
}
