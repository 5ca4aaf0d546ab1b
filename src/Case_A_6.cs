/*
 * Steps a tile through cyan, blue and yellow on each click, wrapping back to cyan. The static key
 * is true only after the yellow step, and Signal_light_1 needs it together with the other five A
 * keys.
 */
using UnityEngine;

public class Case_A_6 : MonoBehaviour
{   
    public GameObject case_A_6;

    public static short count = 0;
    public static bool key_A_6 = false;

    void Start ()
    {
        case_A_6.GetComponent<Renderer>().material.color = Color.white;
        count = 0;
        key_A_6 = false;
    }

    void OnMouseDown()
    {   
        if(count == 0) 
        {   
            count++;
            key_A_6 = false;
            case_A_6.GetComponent<Renderer>().material.color = Color.cyan;
        }
        else if(count == 1)
        {   
            count++;
            key_A_6 = false;
            case_A_6.GetComponent<Renderer>().material.color = Color.blue;
        }

        else 
        {
            // The key is set on the wrap, so the next click, to cyan, clears it again.
            count = 0;
            key_A_6 = true;
            case_A_6.GetComponent<Renderer>().material.color = Color.yellow;
        }
    }
}
