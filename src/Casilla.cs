using System;
using UnityEngine;

/// <summary>
/// An inventory slot, told apart by its name: an item (tag Objeto) dropped in Equipo1, Suma1 or
/// Suma2 fills that slot, and in Eliminar asks for its delete.
/// </summary>
[Serializable]
public class Casilla : MonoBehaviour
{
   public virtual void OnTriggerEnter(Collider other)
   {
      if(other.gameObject.tag != "Objeto")
         return;
      if(name == "Equipo1")
         INICIO.Equipo1 = other.gameObject;
      if(name == "Suma1")
         INICIO.Suma1 = other.gameObject;
      if(name == "Suma2")
         INICIO.Suma2 = other.gameObject;
      if(name == "Eliminar")
         INICIO.Eliminar = true;
   }

   public virtual void OnTriggerExit(Collider other)
   {
      if(other.gameObject.tag != "Objeto")
         return;
      if(name == "Equipo1" && INICIO.Equipo1 == other.gameObject)
         INICIO.Equipo1 = null;
      if(name == "Suma1" && INICIO.Suma1 == other.gameObject)
         INICIO.Suma1 = null;
      if(name == "Suma2" && INICIO.Suma2 == other.gameObject)
         INICIO.Suma2 = null;
      if(name == "Eliminar")
         INICIO.Eliminar = false;
   }
}
