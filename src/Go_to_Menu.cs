/*
 * On Escape, loads scene numberScene and unlocks and shows the cursor. It also puts back
 * Controller's static speed, air gravity and jump, which Water lowers and which otherwise keep
 * those values across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Go_to_Menu : MonoBehaviour
{   
    public int numberScene;

    void Update()
    {   
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            SceneManager.LoadScene(numberScene);
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
            Controller.speedMove = 7f;
            Controller.airGravity = 50f;
            Controller.jump = 12f;
        }
    }
}
