using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh game on the example's scene: the world, the game's statics and the console are reset.
/// </summary>
public abstract class Juego : IDisposable
{
   readonly StringWriter salida = new StringWriter();
   readonly TextWriter consola = Console.Out;

   protected Juego()
   {
      Engine.Reset();
      foreach(FieldInfo f in typeof(INICIO).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
         if(!f.IsLiteral && !f.IsInitOnly)
            f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
      // The initial values that INICIO's declarations give.
      INICIO.INTER = new int[100];
      INICIO.error = INICIO.equipo = INICIO.nume = string.Empty;
      Console.SetOut(salida);
      Escena.Montar();
   }

   /// <summary>Runs the example's commands, one a line.</summary>
   protected void Hacer(params string[] ordenes)
   {
      foreach(string orden in ordenes)
         Escena.Orden(orden);
   }

   /// <summary>Drops the item (tag Objeto) into the hand slot.</summary>
   protected void Mano(string item)
   {
      Hacer($"tag {item} Objeto", $"contact {item} Equipo1");
   }

   /// <summary>What the stand-in and the example printed.</summary>
   protected string Visto => salida.ToString();

   public void Dispose()
   {
      Console.SetOut(consola);
   }
}
