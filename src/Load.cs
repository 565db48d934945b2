using System;
using UnityEngine;

/// <summary>
/// The screen's size at start, which the HD buttons halve and restore.
/// </summary>
[Serializable]
public class Load : MonoBehaviour
{
   [NonSerialized]
   public static int Ancho;
   [NonSerialized]
   public static int Alto;

   public virtual void Start()
   {
      Ancho = Screen.width;
      Alto = Screen.height;
   }
}
