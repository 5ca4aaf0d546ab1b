/*
 * When the object tagged MainCamera enters, lowers Controller's speed to 2, air gravity to 10 and
 * jump to 5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Water : MonoBehaviour 
{
	void OnTriggerEnter (Collider colider)
	{
		if(colider.gameObject.tag == "MainCamera")
		{
			Controller.speedMove = 2f;
			Controller.airGravity = 10f;
			Controller.jump = 5f;
		}
	}
}
