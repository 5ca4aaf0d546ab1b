/*
 * Steps a tile through grey, blue and cyan on each click, wrapping back to grey. The static key is
 * true only after the cyan step, and Signal_light_2 needs it together with the other five B keys.
 */
using UnityEngine;

public class Case_B_5 : MonoBehaviour
{   
    public GameObject case_B_5;

    public static short count = 0;
    public static bool key_B_5 = false;

    void Start ()
    {
        case_B_5.GetComponent<Renderer>().material.color = Color.white;
        count = 0;
        key_B_5 = false;
    }

    void OnMouseDown()
    {   
        if(count == 0) 
        {   
            count++;
            key_B_5 = false;
            case_B_5.GetComponent<Renderer>().material.color = Color.grey;
        }
        else if(count == 1)
        {   
            count++;
            key_B_5 = false;
            case_B_5.GetComponent<Renderer>().material.color = Color.blue;
        }

        else 
        {
            // The key is set on the wrap, so the next click, to grey, clears it again.
            count = 0;
            key_B_5 = true;
            case_B_5.GetComponent<Renderer>().material.color = Color.cyan;
        }
    }
}
