/*
 * On click, loads scene numberScene, then locks and hides the cursor, the same steps as
 * Game_Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class To_Neverland : MonoBehaviour
{   
    public int numberScene;

    void OnMouseDown ()
    {   
        SceneManager.LoadScene(numberScene);
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
    }
}
