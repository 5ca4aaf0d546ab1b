/*
 * Locks the cursor at Start and, on each GUI pass, draws aim as an x by y crosshair centred on the
 * screen.
 */
using UnityEngine;

public class MouseLock : MonoBehaviour
{
	public Texture2D aim;
	public float x, y;

	void OnGUI ()
	{
		GUI.DrawTexture(new Rect(Screen.width / 2 - x / 2,Screen.height / 2 - y / 2, x, y), aim);
	}

    void Start ()
    {
    	Cursor.lockState = CursorLockMode.Locked;
    }
}
