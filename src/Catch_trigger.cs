/*
 * Slides this object toward EndPoint by 0.14 units per frame, stopping when it gets there.
 */
using UnityEngine;

public class Catch_trigger : MonoBehaviour
{   
    public Transform EndPoint;

    void Update ()
    {
        transform.position = Vector3.MoveTowards(transform.position, EndPoint.position, 0.14f);
    }
}
