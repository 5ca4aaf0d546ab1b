using UnityEngine;

public class Signal_light_2 : MonoBehaviour
{   
    public GameObject Pad;
    public static bool exit_open_2 = false;

    void Start ()
    {
        Pad.GetComponent<Renderer>().material.color = Color.red;
        // Static, so a reloaded scene starts closed again.
        exit_open_2 = false;
    }

    void Update ()
    {
        // All six B tiles must hold their key state at the same moment.
        if(Case_B_1.key_B_1 == true && Case_B_2.key_B_2 == true && Case_B_3.key_B_3 == true && Case_B_4.key_B_4 == true && Case_B_5.key_B_5 == true && Case_B_6.key_B_6 == true)
        {
            Pad.GetComponent<Renderer>().material.color = Color.green;
            // Once set, this flag is cleared only by Start, even if a tile moves on.
            exit_open_2 = true;
        }
    }
} 
