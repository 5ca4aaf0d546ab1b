/*
 * Steps a tile through yellow, black and cyan on each click, wrapping back to yellow. The static
 * key is true only on the yellow step, and Signal_light_1 needs it together with the other five A
 * keys.
 */
using UnityEngine;

public class Case_A_5 : MonoBehaviour
{   
    public GameObject case_A_5;

    public static short count = 0;
    public static bool key_A_5 = false;

    void Start ()
    {
        case_A_5.GetComponent<Renderer>().material.color = Color.white;
        count = 0;
        key_A_5 = false;
    }

    void OnMouseDown()
    {   
        if(count == 0) 
        {   
            count++;
            key_A_5 = true;
            case_A_5.GetComponent<Renderer>().material.color = Color.yellow;
        }
        else if(count == 1)
        {   
            count++;
            key_A_5 = false;
            case_A_5.GetComponent<Renderer>().material.color = Color.black;
        }
        else 
        {
            // After the cyan wrap, count is 0 again, so one more click brings back yellow and sets
            // the key.
            count = 0;
            key_A_5 = false;
            case_A_5.GetComponent<Renderer>().material.color = Color.cyan;
        }
    }
}
