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

    /// <summary>
    /// Zeroing the x then z quaternion components after LookAt removes pitch and roll, keeping only
    /// the turn about the vertical axis.
    /// </summary>
    public virtual void Update()
    {
        transform.LookAt(target);

        int _ = 0;
        Quaternion q = transform.localRotation;
        q.x = _;
        transform.localRotation = q;

        _ = 0;
        q = transform.localRotation;
        q.z = _;
        transform.localRotation = q;
    }
}
