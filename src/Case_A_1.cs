using UnityEngine;

public class Case_A_1 : MonoBehaviour
{   
    public GameObject case_A_1;

    /// <summary>
    /// Click state shared by all instances: 0, 1, 2, then back to 0. Start clears it, with the key,
    /// so a reloaded scene starts unsolved.
    /// </summary>
    public static short count = 0;
    public static bool key_A_1 = false;

    void Start ()
    {
        // White is shown only before the first click. Later clicks cycle blue, yellow, red.
        case_A_1.GetComponent<Renderer>().material.color = Color.white;
        count = 0;
        key_A_1 = false;
    }

    void OnMouseDown()
    {   
        if(count == 0) 
        {
            count++;
            key_A_1 = false;
            case_A_1.GetComponent<Renderer>().material.color = Color.blue;
        }
        else if(count == 1)
        {
            count++;
            // Yellow after the second click is the only state that sets the key.
            key_A_1 = true;
            case_A_1.GetComponent<Renderer>().material.color = Color.yellow;
        }

        else 
        {
            count = 0;
            key_A_1 = false;
            case_A_1.GetComponent<Renderer>().material.color = Color.red;
        }
    }
}
