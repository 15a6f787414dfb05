/*
 * Awake records the offset from target, and Update reapplies it every frame so the object follows
 * target. Without a target, the object never moves.
 */
using UnityEngine;

public class StayOffset : MonoBehaviour
{
    public Transform target;
    Vector3 offset;

    void Awake()
    {
        if(target != null)
        {
            offset = transform.position - target.transform.position;
        }
        else
        {
            offset = transform.position;
        }
    }

    void Update()
    {
        if (target != null)
        {
            transform.position = target.transform.position + offset;
        }
    }
}
