using System;
using UnityEngine;

/// <summary>
/// On the player: COLISION holds the object the player's trigger touches.
/// </summary>
[Serializable]
public class FirstPersonControl : MonoBehaviour
{
   [NonSerialized]
   public static bool INs;
   [NonSerialized]
   public static GameObject COLISION;

   public virtual void OnTriggerEnter(Collider other)
   {
      COLISION = other.gameObject;
   }

   public virtual void OnTriggerExit(Collider other)
   {
      COLISION = null;
   }
}
