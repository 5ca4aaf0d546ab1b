/*
 * On click, loads the scene at build index numberScene, then locks and hides the cursor.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Game_Start : MonoBehaviour
{   
    public int numberScene;

    void OnMouseDown ()
    {   
        SceneManager.LoadScene(numberScene);
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
    }
}
