/*
 * Steps a tile through red, green and yellow on each click, wrapping back to red. The static key
 * is true only after the yellow step, and Signal_light_1 turns green only when this key and the
 * other five A keys are all true.
 */
using UnityEngine;

public class Case_A_2 : MonoBehaviour
{   
    public GameObject case_A_2;

    public static short count = 0;
    public static bool key_A_2 = false;

    void Start ()
    {
        case_A_2.GetComponent<Renderer>().material.color = Color.white;
        count = 0;
        key_A_2 = false;
    }

    void OnMouseDown()
    {   
        if(count == 0) 
        {   
            count++;
            key_A_2 = false;
            case_A_2.GetComponent<Renderer>().material.color = Color.red;
        }
        else if(count == 1)
        {   
            count++;
            key_A_2 = false;
            case_A_2.GetComponent<Renderer>().material.color = Color.green;

        }

        else 
        {
            // This key is set on the wrap, so the next click, with count back at 0, shows red and
            // clears it.
            count = 0;
            key_A_2 = true;
            case_A_2.GetComponent<Renderer>().material.color = Color.yellow;
        }
    }
}
