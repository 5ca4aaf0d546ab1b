/*
 * Steps a tile through green, yellow and red on each click, wrapping back to green. The static key
 * is true only on the yellow step, and Signal_light_1 needs it together with the other five A
 * keys.
 */
using UnityEngine;

public class Case_A_4 : MonoBehaviour
{   
    public GameObject case_A_4;

    public static short count = 0;
    public static bool key_A_4 = false;

    void Start ()
    {
        case_A_4.GetComponent<Renderer>().material.color = Color.white;
        count = 0;
        key_A_4 = false;
    }

    void OnMouseDown()
    {   
        if(count == 0) 
        {   
            count++;
            key_A_4 = false;
            case_A_4.GetComponent<Renderer>().material.color = Color.green;
        }
        else if(count == 1)
        {   
            count++;
            // This is the second click; a third click resets count to 0, shows red and clears the
            // key.
            key_A_4 = true;
            case_A_4.GetComponent<Renderer>().material.color = Color.yellow;
        }

        else 
        {
            count = 0;
            key_A_4 = false;
            case_A_4.GetComponent<Renderer>().material.color = Color.red;
        }
    }
}
