/*
 * Loads the scene at build index numberScene when this object is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene_1_to_2 : MonoBehaviour
{   
    public int numberScene;

    void OnMouseDown ()
    {   
        SceneManager.LoadScene(numberScene);
    }
}
