/*
 * Drives the game's scripts from text commands on top of the stub engine. Montar builds a fixed
 * scene of named objects and runs its first frame. Orden turns each line into touches, tag or
 * position changes, trigger messages or waits, each of which runs engine frames. Objeto and Nuevo
 * share the objetos registry to find and make objects by name. After each accepted command,
 * Informe compares a new snapshot of the game classes' public static fields with the one in visto
 * and prints each change, so Montar must run before Orden.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part for the game's scripts: the scene, the touches, the frames and the
/// trigger contacts, one command at a time.
/// </summary>
public static class Escena
{
   /// <summary>
   /// Holds the last object made under each name. Making a name again replaces its entry, so
   /// lookups reach the newest object.
   /// </summary>
   static readonly Dictionary<string, GameObject> objetos = new Dictionary<string, GameObject>();
   /// <summary>
   /// Lists the classes whose public static fields Estado reads. Changes in a class left out of
   /// this list are never reported.
   /// </summary>
   static readonly Type[] Clases = { typeof(INICIO), typeof(Conexion), typeof(Load), typeof(FirstPersonControl), typeof(COLISION), typeof(Energia) };
   static Dictionary<string, string> visto = new Dictionary<string, string>();

   /// <summary>Builds the scene and runs its first frame.</summary>
   public static void Montar()
   {
      objetos.Clear();
      // The baseline is taken before the first frame, so values set by Start are reported. In a
      // fresh process, Load.Start copies the stub screen's width and the first report prints
      // Load.Ancho: 0 -> 1920.
      visto = Estado();
      GameObject camara = Nuevo("Main Camera", false);
      camara.tag = "MainCamera";
      camara.AddComponent<Camera>();
      camara.AddComponent<toque>().Objetivo = Nuevo("Objetivo", false);
      // ToqueSkin runs before ToqueInvent, so the tap that closes the inventory is not read as
      // an opening tap too.
      ToqueSkin skin = camara.AddComponent<ToqueSkin>();
      skin.Error = Nuevo("PanelError", false);
      skin.Error2 = Nuevo("PanelError2", false);
      camara.AddComponent<ToqueInvent>().Text = Nuevo("Texto", false).AddComponent<TextMesh>();
      camara.AddComponent<INICIO>();
      camara.AddComponent<Conexion>();
      camara.AddComponent<Load>();
      GameObject mensaje = Nuevo("Mensaje", false);
      mensaje.AddComponent<TextMesh>();
      mensaje.AddComponent<error>();
      GameObject fundido = Nuevo("Fundido", false);
      fundido.AddComponent<Animator>();
      fundido.AddComponent<fade>();
      GameObject musica = Nuevo("Musica", false);
      musica.AddComponent<AudioSource>();
      musica.AddComponent<musica>();
      Nuevo("Player", true).AddComponent<FirstPersonControl>();
      Nuevo("VISION", false).transform.position = new Vector3(3, 2, 4);
      Nuevo("Mirada", false).AddComponent<LookCam>();
      Nuevo("Pared", false).AddComponent<Placa>().dl = Nuevo("dl", false);
      foreach(string casilla in new[] { "Equipo1", "Suma1", "Suma2", "Eliminar" })
         Nuevo(casilla, true).AddComponent<Casilla>();
      Cuadros(1);
      Informe();
   }

   /// <summary>Runs one command; false on quit.</summary>
   public static bool Orden(string linea)
   {
      string[] p = linea.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
      if(p.Length == 0 || p[0].StartsWith("#"))
         return true;
      string resto = string.Join(" ", p.Skip(1));
      // menos(n) joins the words after the command, leaving out the last n. For place VISION -4 7
      // 4 (five words) it keeps one and gives VISION; for tag KO (6) Objeto it gives KO (6).
      Func<int, string> menos = n => string.Join(" ", p.Skip(1).Take(p.Length - 1 - n));
      try
      {
         switch(p[0])
         {
            case "quit":
               return false;
            case "tap":
               Tocar(resto, TouchPhase.Began);
               Tocar(resto, TouchPhase.Ended);
               break;
            case "began":
            case "moved":
            case "ended":
               Tocar(resto, Enum.Parse<TouchPhase>(p[0], true));
               break;
            case "tag":
               Objeto(menos(1)).tag = p[p.Length - 1];
               Cuadros(1);
               break;
            case "place":
               Objeto(menos(3)).transform.position = new Vector3(Num(p[p.Length - 3]), Num(p[p.Length - 2]), Num(p[p.Length - 1]));
               Cuadros(1);
               break;
            case "fixture":
               // An existing COLISION is reused, so a second fixture command only changes its
               // slot. A slot that is not a number throws FormatException and prints the usage
               // line.
               GameObject fijo = Objeto(menos(1));
               (fijo.GetComponent<COLISION>() ?? fijo.AddComponent<COLISION>()).Inter = int.Parse(p[p.Length - 1]);
               Cuadros(1);
               break;
            case "contact":
            case "part":
               // The first name is the single word p[1] and the second is everything after it, so
               // only the second name may contain spaces.
               GameObject a = Objeto(p[1]), b = Objeto(string.Join(" ", p.Skip(2)));
               string metodo = p[0] == "contact" ? "OnTriggerEnter" : "OnTriggerExit";
               a.SendMessage(metodo, b.GetComponent<Collider>());
               b.SendMessage(metodo, a.GetComponent<Collider>());
               Cuadros(1);
               break;
            case "wait":
               // Seconds become whole frames of Engine.FrameTime. For example, wait 1.5 runs 15
               // frames, while wait 0.04 rounds to 0 and runs none but still reports.
               Cuadros((int) Math.Round(Num(p[1]) / Engine.FrameTime));
               break;
            default:
               throw new FormatException();
         }
      }
      catch(Exception e) when(e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
      {
         // Only format, index and argument errors get the usage line; any other exception leaves
         // Orden. A bare tag gives an empty name, which Objeto refuses with FormatException.
         Console.WriteLine("? " + linea.Trim() + ": not a command (tap|began|moved|ended NAME, tag NAME TAG, place NAME X Y Z, fixture NAME SLOT, contact|part NAME NAME, wait SECONDS, quit)");
         // No report is printed here. Anything a failing line already did still shows in the next
         // accepted command's report: place NAME a 1 2 makes NAME before the number fails.
         return true;
      }
      Informe();
      return true;
   }

   /// <summary>
   /// The named object, made at a spot of its own the first time a command names it, and made
   /// again once destroyed: a picked-up item named again is the inventory's item of that name.
   /// </summary>
   public static GameObject Objeto(string nombre)
   {
      if(nombre.Length == 0)
         throw new FormatException();
      // go == null uses the stub's overloaded equality, so a destroyed object counts as missing
      // and a new one takes its name.
      if(!objetos.TryGetValue(nombre, out GameObject go) || go == null)
      {
         go = Nuevo(nombre, true);
         go.AddComponent<AudioSource>();
         go.AddComponent<Animator>();
      }
      return go;
   }

   static GameObject Nuevo(string nombre, bool conCollider)
   {
      var go = new GameObject(nombre);
      objetos[nombre] = go;
      if(conCollider)
      {
         go.AddComponent<Collider>();
         // Objects with colliders are laid on a grid from the registry's count after adding: 50
         // per row, 2 units apart, rows starting at y = 10, all at z = 10. The third entry lands
         // at (6, 10, 10) and the fiftieth at (0, 12, 10). The gap keeps the one-unit boxes apart.
         go.transform.position = new Vector3(2 * (objetos.Count % 50), 2 * (objetos.Count / 50) + 10, 10);
      }
      return go;
   }

   static void Tocar(string nombre, TouchPhase fase)
   {
      // The touch goes at the object's x and y. With the camera left at the origin and one world
      // unit per pixel, the ray meets that object's box unless a nearer collider stands in front.
      Vector3 sitio = Objeto(nombre).transform.position;
      Engine.Frame(new Touch { position = new Vector2(sitio.x, sitio.y), phase = fase });
   }

   static void Cuadros(int n)
   {
      for(int i = 0; i < n; i++)
         Engine.Frame();
   }

   static float Num(string s)
   {
      return float.Parse(s, CultureInfo.InvariantCulture);
   }

   /// <summary>Prints each static field of the game's classes, and each INTER slot, that changed.</summary>
   static void Informe()
   {
      Dictionary<string, string> ahora = Estado();
      // A key missing from the old snapshot counts as changed, so new keys always print, with null
      // as the old value.
      foreach(var par in ahora.Where(par => visto.GetValueOrDefault(par.Key) != par.Value))
         Console.WriteLine($"{par.Key}: {visto.GetValueOrDefault(par.Key, "null")} -> {par.Value}");
      visto = ahora;
   }

   static Dictionary<string, string> Estado()
   {
      var estado = new Dictionary<string, string>();
      foreach(FieldInfo f in Clases.SelectMany(c => c.GetFields(BindingFlags.Public | BindingFlags.Static)))
      {
         object v = f.GetValue(null);
         // Int arrays such as INTER are reported slot by slot, for example INICIO.INTER[18]: 0 ->
         // 1.
         if(v is int[] slots)
            for(int i = 0; i < slots.Length; i++)
               estado[$"{f.DeclaringType.Name}.{f.Name}[{i}]"] = slots[i].ToString();
         else
            estado[$"{f.DeclaringType.Name}.{f.Name}"] = v is UnityEngine.Object o ? (o == null ? "null" : o.name) : v is string s ? $"\"{s}\"" : v?.ToString() ?? "null";
      }
      return estado;
   }
}
