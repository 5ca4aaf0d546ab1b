/*
 * Quits the application when this object's collider is clicked.
 */
using UnityEngine;

public class Game_Quit : MonoBehaviour
{   
    void OnMouseDown ()
    {   
        Application.Quit();
    }
}
