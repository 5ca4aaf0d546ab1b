/*
 * Steps a tile through cyan, yellow and blue on each click, wrapping back to cyan. The static key
 * is true only on the cyan step, and Signal_light_2 needs it together with the other five B keys.
 */
using UnityEngine;

public class Case_B_1 : MonoBehaviour
{   
    public GameObject case_B_1;

    public static short count = 0;
    public static bool key_B_1 = false;

    void Start ()
    {
        case_B_1.GetComponent<Renderer>().material.color = Color.white;
        count = 0;
        key_B_1 = false;
    }

    void OnMouseDown()
    {   
        if(count == 0) 
        {   
            count++;
            // Here the key goes with cyan, not yellow: the yellow second step clears it.
            key_B_1 = true;
            case_B_1.GetComponent<Renderer>().material.color = Color.cyan;
        }
        else if(count == 1)
        {   
            count++;
            key_B_1 = false;
            case_B_1.GetComponent<Renderer>().material.color = Color.yellow;
        }

        else 
        {
            count = 0;
            key_B_1 = false;
            case_B_1.GetComponent<Renderer>().material.color = Color.blue;
        }
    }
}
