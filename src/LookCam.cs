/*
 * Each frame points this object at the object named VISION, found once in Start, then zeroes the x
 * and z parts of its local rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class LookCam : MonoBehaviour
{
    private Transform target;

    public virtual void Start()
    {
        target = GameObject.Find("VISION").transform;
    }

    public virtual void Update()
    {
        transform.LookAt(target);

        Quaternion q = transform.localRotation;
        q.x = 0;
        q.z = 0;
        transform.localRotation = q;
    }
}
