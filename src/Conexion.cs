using System;
using UnityEngine;

/// <summary>
/// Checks the network once while con is false; Start and Continue need NETs.
/// </summary>
[Serializable]
public class Conexion : MonoBehaviour
{
   [NonSerialized]
   public static bool con;
   [NonSerialized]
   public static bool NETs;

   public virtual void Update()
   {
      if(con == false)
      {
         NETs = Application.internetReachability != NetworkReachability.NotReachable;
         con = true;
      }
   }
}
