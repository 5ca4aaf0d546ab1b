/*
 * The first frame that W is held while can_start is true starts a coroutine. Every 0.1 seconds it
 * spawns a copy of obj_1 at random x 16.5 to 21.5 and z -42 to 124, at height 15.5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rain : MonoBehaviour {

    // This object is rained down.
    public GameObject obj_1;

    public static bool can_start = true;


    void Update()
    {    
        if(can_start == true && Input.GetKey(KeyCode.W))
        {   
            // Cleared before starting, so holding W over later frames launches no extra
            // coroutines; nothing in this class sets it back to true.
            can_start = false;
            StartCoroutine(instOBJ());  
        }
    }


    IEnumerator instOBJ() 
    {
        while (true)
        {   
            yield return new WaitForSeconds(0.1f);
            Instantiate(obj_1, new Vector3(Random.Range(16.5f, 21.5f),15.5f, Random.Range(-42f, 124f)), Quaternion.identity);
        }
    }
}
