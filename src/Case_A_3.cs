/*
 * Steps a tile through yellow, gray and black on each click, wrapping back to yellow. The static
 * key is true only while yellow shows, and Signal_light_1 needs it together with the other five A
 * keys.
 */
using UnityEngine;

public class Case_A_3 : MonoBehaviour
{   
    public GameObject case_A_3;

    public static short count = 0;
    public static bool key_A_3 = false;

    void Start ()
    {
        case_A_3.GetComponent<Renderer>().material.color = Color.white;
        count = 0;
        key_A_3 = false;
    }

    void OnMouseDown()
    {   
        if(count == 0) 
        {   
            count++;
            // The first click after Start already sets the key; a second click, to gray, clears it
            // again.
            key_A_3 = true;
            case_A_3.GetComponent<Renderer>().material.color = Color.yellow;
        }
        else if(count == 1)
        {   
            count++;
            key_A_3 = false;
            case_A_3.GetComponent<Renderer>().material.color = Color.gray;
        }

        else 
        {
            count = 0;
            key_A_3 = false;
            case_A_3.GetComponent<Renderer>().material.color = Color.black;
        }
    }
}
