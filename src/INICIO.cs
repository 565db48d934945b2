/*
 * Holds the game's shared state in public static fields that other scripts read and write. When
 * Salvar or Cargar is set, the next Update saves or restores part of that state through
 * PlayerPrefs. Both paths walk the Partida names by reflection, so each name must match a public
 * static string, bool or int field of INICIO. They then copy the INTER slots under the keys INTER0
 * onward. Saving writes PlayerPrefs to disk; loading also starts loading scene 1.
 */
using System;
using UnityEngine;

/// <summary>
/// The game's shared state, and the save and load of a game through PlayerPrefs.
/// </summary>
[Serializable]
public class INICIO : MonoBehaviour
{
   [NonSerialized]
   public static bool Cargar, Salvar, Cont, START, FirstLoad, FADES, Error, Error2, Error3, RETARD, BtnInvet, Eliminar, Seguro, Seguro2,
      Idioma, Opt, HD, BUY, BAJA, GeneCand, GeneCand2, Tono, Phone, Habla, Habla2, BookFantasma, LinON;
   [NonSerialized]
   public static int Energy, Stress, Trapo, Fuse, Placa, Alcohol, Llave1, Llave2, Llave3, Llave4, Llave5, Medicina, Medicina2, Medicina3, Medicina4,
      Linterna, Pilas, LinternaBateria, Palo, Garrafa, GarrafaF, GarrafaTrapo, Jeringa, Carne, Mechero, Book, Perro, Pala, Tijeras;
   /// <summary>
   /// Numbered progress slots; each changed slot is printed by Escena's report.
   /// </summary>
   [NonSerialized]
   public static int[] INTER = new int[100];
   [NonSerialized]
   public static GameObject Equipo1, Suma1, Suma2;
   [NonSerialized]
   public static AsyncOperation async;
   [NonSerialized]
   public static float PosIniX, PosIniY;
   [NonSerialized]
   public static string error = string.Empty, equipo = string.Empty, nume = string.Empty;

   // What toque.Carga1 resets for a new game, saved and restored under these names.
   private static readonly string[] Partida = { "LinON", "equipo", "Energy", "Stress", "Trapo", "Fuse", "Placa", "Alcohol", "Llave1", "Llave2",
      "Llave3", "Llave4", "Llave5", "Medicina", "Medicina2", "Medicina3", "Medicina4", "Linterna", "Pilas", "LinternaBateria", "Palo", "Garrafa",
      "GarrafaF", "GarrafaTrapo", "Jeringa", "Carne", "Mechero", "Book", "Perro", "Pala", "Tijeras", "Habla", "Habla2", "BookFantasma", "Phone" };

   public virtual void Update()
   {
      if(Salvar)
      {
         foreach(string n in Partida)
         {
            object v = typeof(INICIO).GetField(n).GetValue(null);
            // Bools are stored as 1 or 0 and read back as GetInt == 1. Any other type is cast to
            // int, so a Partida field of another type throws here.
            if(v is string)
               PlayerPrefs.SetString(n, (string) v);
            else
               PlayerPrefs.SetInt(n, v is bool ? ((bool) v ? 1 : 0) : (int) v);
         }
         // Slots 0 to 98 are written; INTER has 100 entries, so slot 99 lives only in memory.
         for(int ss = 0; ss < 99; ss++)
            PlayerPrefs.SetInt("INTER" + ss, INTER[ss]);
         PlayerPrefs.Save();
         Salvar = false;
      }
      if(Cargar)
      {
         foreach(string n in Partida)
         {
            var f = typeof(INICIO).GetField(n);
            if(f.FieldType == typeof(string))
               f.SetValue(null, PlayerPrefs.GetString(n));
            else if(f.FieldType == typeof(bool))
               f.SetValue(null, PlayerPrefs.GetInt(n) == 1);
            else
               f.SetValue(null, PlayerPrefs.GetInt(n));
         }
         for(int ss = 0; ss < 99; ss++)
            INTER[ss] = PlayerPrefs.GetInt("INTER" + ss);
         // Fields and slots are restored before the load of scene 1 starts.
         async = Application.LoadLevelAsync("1");
         Cargar = false;
      }
   }
}
