/*
 * When the object tagged MainCamera enters, puts Controller's speed, air gravity and jump back to
 * the values Water lowers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Groundtrigger : MonoBehaviour 
{
	void OnTriggerEnter (Collider colider)
	{
		if(colider.gameObject.tag == "MainCamera")
		{
			Controller.speedMove = 7f;
			Controller.airGravity = 50f;
			Controller.jump = 12f;
		}
	}
}
