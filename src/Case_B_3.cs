/*
 * Steps a tile through yellow, cyan and green on each click, wrapping back to yellow. The static
 * key is true only on the cyan step, and Signal_light_2 needs it together with the other five B
 * keys.
 */
using UnityEngine;

public class Case_B_3 : MonoBehaviour
{   
    public GameObject case_B_3;

    public static short count = 0;
    public static bool key_B_3 = false;

    void Start ()
    {
        case_B_3.GetComponent<Renderer>().material.color = Color.white;
        count = 0;
        key_B_3 = false;
    }

    void OnMouseDown()
    {   
        if(count == 0) 
        {   
            count++;
            key_B_3 = false;
            case_B_3.GetComponent<Renderer>().material.color = Color.yellow;
        }
        else if(count == 1)
        {   
            count++;
            // This is the second click; a third click wraps to green with count 0 and clears the
            // key.
            key_B_3 = true;
            case_B_3.GetComponent<Renderer>().material.color = Color.cyan;
        }

        else 
        {
            count = 0;
            key_B_3 = false;
            case_B_3.GetComponent<Renderer>().material.color = Color.green;
        }
    }
}
