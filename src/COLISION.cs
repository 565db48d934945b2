using System;
using UnityEngine;

/// <summary>
/// On a room fixture (a door, the fuse box, CajaPalo): dd is the fixture the player is at and ID
/// the INTER slot it drives.
/// </summary>
[Serializable]
public class COLISION : MonoBehaviour
{
   [NonSerialized]
   public static GameObject dd;
   [NonSerialized]
   public static int ID;
   public int Inter;

   public virtual void OnTriggerEnter(Collider other)
   {
      dd = gameObject;
      ID = Inter;
   }

   public virtual void OnTriggerExit(Collider other)
   {
      dd = null;
   }
}
