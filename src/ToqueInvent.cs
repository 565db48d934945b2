/*
 * Turns touches on the first finger into game actions by raycasting into the scene and reading and
 * writing the static state held in INICIO. ToqueInvent runs the inventory screen. It shows the
 * name of a touched item in English or Spanish, combines the two items in INICIO.Suma1 and Suma2
 * when Mix is pressed, confirms or cancels a discard, and lets a picked item follow the finger.
 * ToqueSkin handles touches only while the inventory is closed: error panels, a phone keypad,
 * medicines, save, load, store and flashlight buttons, and scene exit. The two handlers hand
 * control back and forth through INICIO.BtnInvet, Error3 and Seguro. The small classes at the end
 * copy INICIO state into a text, an animator and looping audio.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Per-frame touch handler for the open inventory. Each branch of Update ends with an early return,
/// so a single touch triggers at most one of the button actions below. Setting a label and picking
/// an item can both happen on the same press.
/// </summary>
[Serializable]
public class ToqueInvent : MonoBehaviour
{
   /// <summary>
   /// Last hit point in world units where the selected item was placed; only x and y are applied,
   /// so the item keeps its depth.
   /// </summary>
   private float x;
   private float y;
   private int tapCount;
   private float s;
   private bool d= false;
   /// <summary>
   /// True while an item is being dragged. It is set on each Moved step and cleared on release over
   /// any collider, and a new press is ignored while it is set.
   /// </summary>
   public bool Mov = false;
   private Quaternion rot= Quaternion.identity;
   /// <summary>
   /// Label that receives the localized name of the pressed item; it is emptied on each press over
   /// a collider.
   /// </summary>
   public TextMesh Text;
   /// <summary>
   /// Item chosen on the last press over an "Objeto"-tagged object. It is the drag target and the
   /// object whose count a confirmed discard sets to 0.
   /// </summary>
   private GameObject Seleccion;
   /// <summary>
   /// Mix button that was last pressed, kept so that Quitar can reset its Animator after a delay.
   /// </summary>
   private GameObject quit;
   private Animator Anix;

   public virtual void Start()
   {
   }

   /// <summary>
   /// Only touch 0 is read, and nothing happens unless the ray hits a collider, except in the Moved
   /// branch, which tests the empty hit itself.
   /// </summary>
   public virtual void Update()
   {
      // While a load is flagged, every touch is ignored, and both handlers stop the same way.
      if(INICIO.Cargar == true)
      {
         return;
      }
      if(Input.touchCount > 0)
      {
         // Camera.current is only set while a camera is rendering; when it is null the whole touch
         // is skipped for this frame.
         if(Camera.current == null)
         {
            return;
         }
         Ray ray = Camera.current.ScreenPointToRay(Input.GetTouch(0).position);
         RaycastHit raycastHit= new RaycastHit();
         // On a miss, raycastHit stays a default value with a null collider, and that is why the
         // Moved branch checks the collider before use.
         if(Physics.Raycast(ray, out raycastHit))
         {
            if(Input.GetTouch(0).phase == TouchPhase.Ended)
            {
               // Lifting the finger anywhere while a discard is requested (Eliminar) arms the
               // confirmation (Seguro), so the OK or KO choice is made on the next press.
               if(INICIO.Eliminar == true)
               {
                  INICIO.Seguro= true;
               }
               // Ending the drag here is what lets the next Began press select again.
               Mov = false;
               // Idioma false means English labels and true means Spanish; every label below
               // follows this flag.
               if(raycastHit.collider.gameObject.name == "ING")
               {
                  INICIO.Idioma = false;
                  return;
               }
               else
               {
                  if(raycastHit.collider.gameObject.name == "ESP")
                  {
                     INICIO.Idioma= true;
                     return;
                  }
                  else
                  {
                     if(raycastHit.collider.gameObject.name == "HDOn")
                     {
                        // HD on halves both stored dimensions with integer division, for example
                        // 1920x1080 becomes 960x540 and an odd 1081 becomes 540, and stays
                        // fullscreen; HD off restores the full size.
                        Screen.SetResolution(Load.Ancho / 2, Load.Alto / 2, true);
                        INICIO.HD = true;
                     }
                     else
                     {
                        if(raycastHit.collider.gameObject.name == "HDOff")
                        {
                           Screen.SetResolution(Load.Ancho, Load.Alto, true);
                           INICIO.HD = false;
                        }
                     }
                  }
               }
            }
            if(Input.GetTouch(0).phase == TouchPhase.Began)
            {
               // A press that arrives while a drag is still marked active is dropped before any
               // label or selection changes.
               if(Mov == true)
               {
                  return;
               }
               // The start position of whatever was pressed is stored before any other check, so
               // buttons record it as well as items.
               INICIO.PosIniX = raycastHit.collider.gameObject.transform.position.x;
               INICIO.PosIniY = raycastHit.collider.gameObject.transform.position.y;
               // Clearing first means a press on anything that is not a listed item leaves the
               // label empty. Each name check below is separate, but a name can match only one, so
               // at most one text is set.
               Text.text = string.Empty;
               if(raycastHit.collider.gameObject.name == "Trapo")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Dirty cloth";
                  }
                  else
                  {
                     Text.text = "Trapo sucio";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Fuse")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Fuse";
                  }
                  else
                  {
                     Text.text = "Fusible";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Placa")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Brick";
                  }
                  else
                  {
                     Text.text = "Ladrillo";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Alcohol")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Poison";
                  }
                  else
                  {
                     Text.text = "Veneno";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Llave1")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Rusty key";
                  }
                  else
                  {
                     Text.text = "Llave Oxidada";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Llave2")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Locker key";
                  }
                  else
                  {
                     Text.text = "Llave";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Llave3")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Door key";
                  }
                  else
                  {
                     Text.text = "Llave";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Llave4")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Golden key";
                  }
                  else
                  {
                     Text.text = "Llave dorada";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Medicina")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Medicine";
                  }
                  else
                  {
                     Text.text = "Medicina";
                  }
               }
               // Medicina, Medicina2 and Medicina3 share the same label in both languages.
               if(raycastHit.collider.gameObject.name == "Medicina2")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Medicine";
                  }
                  else
                  {
                     Text.text = "Medicina";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Medicina3")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Medicine";
                  }
                  else
                  {
                     Text.text = "Medicina";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Pilas")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Battery";
                  }
                  else
                  {
                     Text.text = "Pilas";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Linterna")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Flashlight";
                  }
                  else
                  {
                     Text.text = "Linterna descargada";
                  }
               }
               // This is the item that the Pilas and Linterna recipe below makes available by
               // setting it to 1.
               if(raycastHit.collider.gameObject.name == "LinternaBateria")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Charged flashlight";
                  }
                  else
                  {
                     Text.text = "Linterna cargada";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Palo")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Lever";
                  }
                  else
                  {
                     Text.text = "Palanca";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Garrafa")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Empty jerrycan";
                  }
                  else
                  {
                     Text.text = "Garrafa vacía";
                  }
               }
               if(raycastHit.collider.gameObject.name == "GarrafaF")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Jerrycan propane";
                  }
                  else
                  {
                     Text.text = "Garrafa con combustible";
                  }
               }
               // This is the item that the GarrafaF and Trapo recipe below makes available by
               // setting it to 1.
               if(raycastHit.collider.gameObject.name == "GarrafaTrapo")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Propane bomb wick";
                  }
                  else
                  {
                     Text.text = "Garrafa con mecha";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Jeringa")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Syringe";
                  }
                  else
                  {
                     Text.text = "Jeringa";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Carne")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Human meat";
                  }
                  else
                  {
                     Text.text = "Carne";
                  }
               }
               if(raycastHit.collider.gameObject.name == "JeringaV")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Syringe with poison";
                  }
                  else
                  {
                     Text.text = "Jeringa con veneno";
                  }
               }
               if(raycastHit.collider.gameObject.name == "CarneV")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Poisoned meat";
                  }
                  else
                  {
                     Text.text = "Carne envenenada";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Mechero")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Lighter";
                  }
                  else
                  {
                     Text.text = "Mechero";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Book")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Bible";
                  }
                  else
                  {
                     Text.text = "Biblia";
                  }
               }
               if(raycastHit.collider.gameObject.name == "Tijeras")
               {
                  if(INICIO.Idioma == false)
                  {
                     Text.text = "Scissors";
                  }
                  else
                  {
                     Text.text = "Tijeras";
                  }
               }
               // OK with no discard pending dismisses the message flags, including Error3, which
               // blocks dragging and closing the inventory and stops ToqueSkin entirely. With a
               // discard pending, OK falls through to the confirmation below instead.
               if(raycastHit.collider.gameObject.name == "OK" && INICIO.Seguro == false)
               {
                  INICIO.RETARD = false;
                  INICIO.Error2 = false;
                  INICIO.Error3 = false;
                  return;
               }
               // Each recipe test is written as A&&B || C&&D. Because && binds tighter, the pair
               // matches in either slot order, for example Suma1 Linterna with Suma2 Pilas.
               if(raycastHit.collider.gameObject.name == "Mix")
               {
                  quit = raycastHit.collider.gameObject;
                  StartCoroutine(Quitar());
                  // If either slot is empty, nothing is combined and no error is raised, and the
                  // press goes on to the checks below.
                  if(INICIO.Suma1 != null && INICIO.Suma2 != null)
                  {
                     // In the shown code, 1 is the value an item needs before it can be used, 2 is
                     // what it becomes once used or combined, and a discard sets 0. Here energy is
                     // set to 10, both slots are freed at once, and the charged flashlight becomes
                     // available.
                     if(INICIO.Suma1.name == "Pilas" && INICIO.Suma2.name == "Linterna" || INICIO.Suma2.name == "Pilas" && INICIO.Suma1.name == "Linterna")
                     {
                        INICIO.Energy = 10;
                        INICIO.Suma1 = null;
                        INICIO.Suma2 = null;
                        INICIO.Pilas = 2;
                        INICIO.Linterna = 2;
                        INICIO.LinternaBateria = 1;
                        return;
                     }
                     else
                     {
                        // Both items are moved to one fixed local position. The slots are freed
                        // 0.1 s later by sper, Carne becomes 2 and Jeringa becomes 1.
                        if(INICIO.Suma1.name == "Carne" && INICIO.Suma2.name == "JeringaV" || INICIO.Suma2.name == "Carne" && INICIO.Suma1.name == "JeringaV")
                        {
                           INICIO.Suma1.transform.localPosition = new Vector3(0.79f, 0.61f, -0.72f);
                           INICIO.Suma2.transform.localPosition = new Vector3(0.79f, 0.61f, -0.72f);
                           StartCoroutine(sper());
                           INICIO.Carne = 2;
                           INICIO.Jeringa = 1;
                           return;
                        }
                        else
                        {
                           // Same move and delayed slot clearing as the recipe above. Only Jeringa
                           // becomes 2, and Alcohol keeps its value.
                           if(INICIO.Suma1.name == "Alcohol" && INICIO.Suma2.name == "Jeringa" || INICIO.Suma2.name == "Alcohol" && INICIO.Suma1.name == "Jeringa")
                           {
                              INICIO.Suma1.transform.localPosition = new Vector3(0.79f, 0.61f, -0.72f);
                              INICIO.Suma2.transform.localPosition = new Vector3(0.79f, 0.61f, -0.72f);
                              StartCoroutine(sper());
                              INICIO.Jeringa = 2;
                              return;
                           }
                           else
                           {
                              // The slots are freed at once, both inputs become 2 and GarrafaTrapo
                              // becomes 1.
                              if(INICIO.Suma1.name == "GarrafaF" && INICIO.Suma2.name == "Trapo" || INICIO.Suma2.name == "GarrafaF" && INICIO.Suma1.name == "Trapo")
                              {
                                 INICIO.Suma1 = null;
                                 INICIO.Suma2 = null;
                                 INICIO.GarrafaF = 2;
                                 INICIO.Trapo = 2;
                                 INICIO.GarrafaTrapo = 1;
                                 return;
                              }
                             else
                              {
                                 // Any other filled pair raises Error3 and leaves both slots as
                                 // they were. The flag stays until OK is pressed while no discard
                                 // is pending.
                                 INICIO.Error3= true;
                              }
                           }
                        }
                     }
                  }
               }
               // Confirmation for a discard. KO cancels and moves the selected item to the touched
               // point on the KO button. OK zeroes the count of the selected item, and any other
               // object pressed here falls through to the checks below.
               if(INICIO.Seguro == true)
               {
                  if(raycastHit.collider.gameObject.name == "KO")
                  {
                     INICIO.Seguro = false;
                     INICIO.Eliminar = false;
                     x = raycastHit.point.x;
                     y = raycastHit.point.y;
                     Vector3 position = Seleccion.transform.position;
                     position.x = x;
                     position.y = y;
                     Seleccion.transform.position = position;
                     return;
                  }
                  else
                  {
                     if(raycastHit.collider.gameObject.name == "OK")
                     {
                        INICIO.Seguro = false;
                        INICIO.RETARD= false;
                        // Only the fourteen names listed get their count set to 0. For any other
                        // selected item, only the flags are cleared.
                        if(Seleccion.name == "Trapo")
                        {
                           INICIO.Trapo = 0;
                        }
                        if(Seleccion.name == "Fuse")
                        {
                           INICIO.Fuse = 0;
                        }
                        if(Seleccion.name == "Placa")
                        {
                           INICIO.Placa = 0;
                        }
                        if(Seleccion.name == "Alcohol")
                        {
                           INICIO.Alcohol = 0;
                        }
                        if(Seleccion.name == "Llave1")
                        {
                           INICIO.Llave1 = 0;
                        }
                        if(Seleccion.name == "Llave2")
                        {
                           INICIO.Llave2 = 0;
                        }
                        if(Seleccion.name == "Llave3")
                        {
                           INICIO.Llave3 = 0;
                        }
                        if(Seleccion.name == "Llave4")
                        {
                           INICIO.Llave4 = 0;
                        }
                        if(Seleccion.name == "Medicina")
                        {
                           INICIO.Medicina = 0;
                        }
                        if(Seleccion.name == "Pilas")
                        {
                           INICIO.Pilas = 0;
                        }
                        if(Seleccion.name == "Linterna")
                        {
                           INICIO.Linterna = 0;
                        }
                        if(Seleccion.name == "LinternaBateria")
                        {
                           INICIO.LinternaBateria = 0;
                        }
                        if(Seleccion.name == "Palo")
                        {
                           INICIO.Palo = 0;
                        }
                        if(Seleccion.name == "Garrafa")
                        {
                           INICIO.Garrafa = 0;
                        }
                        INICIO.Eliminar = false;
                        return;
                     }
                  }
               }
               // With the inventory open and no Mix error, pressing its button closes it.
               // ToqueSkin is the handler that opens it again.
               if(INICIO.BtnInvet == true && raycastHit.collider.gameObject.name == "BotonInventario" && INICIO.Error3 == false)
               {
                  INICIO.BtnInvet= false;
                  return;
               }
               // With the inventory closed, selection and dragging are off, and ToqueSkin handles
               // the touch instead.
               if(INICIO.BtnInvet == false)
               {
                  return;
               }
               // The inventory button reaches this point only while Error3 is set; it then only
               // drops the selection.
               if(raycastHit.collider.gameObject.name == "BotonInventario")
               {
                  Seleccion = null;
                  return;
               }
               else
               {
                  // A tray press drops the selection and an "Objeto" press picks the drag target.
                  // Any other object leaves the previous selection in place.
                  if(raycastHit.collider.gameObject.tag == "Bandeja")
                  {
                     Seleccion = null;
                     return;
                  }
                  else
                  {
                     if(raycastHit.collider.gameObject.tag == "Objeto")
                     {
                        Seleccion = raycastHit.collider.gameObject;
                     }
                  }
               }
            }
         }
         // Dragging needs the inventory open, no Mix error and no discard pending. This check runs
         // even when the ray missed, because it sits outside the hit branch.
         if(Input.GetTouch(0).phase == TouchPhase.Moved && INICIO.Error3 == false && INICIO.Seguro == false && INICIO.BtnInvet == true)
         {
            if(Seleccion != null && Seleccion.tag == "Objeto")
            {
               // The item follows the finger only while the finger is over another item or a tray.
               // Over anything else it stays at the last accepted point.
               if(raycastHit.collider != null && (raycastHit.collider.gameObject.tag == "Objeto" || raycastHit.collider.gameObject.tag == "Bandeja"))
               {
                  Mov = true;
                  x = raycastHit.point.x;
                  // The item moves in x and y only.
                  y = raycastHit.point.y;
                  Vector3 position = Seleccion.transform.position;
                  position.x = x;
                  position.y = y;
                  Seleccion.transform.position = position;
               }
            }
         }
      }
   }

   /// <summary>
   /// Waits 0.3 s, then sets the Mix button's "Estados" parameter back to 0. The second wait has
   /// nothing after it.
   /// </summary>
   public virtual IEnumerator Quitar()
   {
      yield return new WaitForSeconds(0.3f);
      quit.GetComponent<Animator>().SetInteger("Estados", 0);
      yield return new WaitForSeconds(0.3f);
   }

   /// <summary>
   /// Frees both Mix slots 0.1 s after the two recipes that start it, while the moved items stay at
   /// their new position.
   /// </summary>
   public virtual IEnumerator sper()
   {
      yield return new WaitForSeconds(0.1f);
      INICIO.Suma1 = null;
      INICIO.Suma2 = null;
   }
}
/// <summary>
/// Per-frame touch handler for the game screen while the inventory is closed. It also keeps the two
/// error panels in line with INICIO flags.
/// </summary>
[Serializable]
public class ToqueSkin : MonoBehaviour
{
   private float x;
   private float z;
   private int tapCount;
   /// <summary>
   /// Panels shown and hidden to match INICIO.Error and INICIO.Error2. Error2 is only updated when
   /// Error is assigned.
   /// </summary>
   public GameObject Error;
   public GameObject Error2;
   private Quaternion rot= Quaternion.identity;
   private float s;
   private bool d= false;

   public virtual void Start()
   {
   }

   public virtual void Update()
   {
      // The early returns mean this handler runs only when no load is flagged, no Mix error is
      // raised and the inventory is closed.
      if(INICIO.Cargar == true)
      {
         return;
      }
      if(INICIO.Error3 == true)
      {
         return;
      }
      if(INICIO.BtnInvet == true)
      {
         return;
      }
      // The panels are synced every frame before any touch is read, so a flag set anywhere shows
      // on the next frame.
      if(INICIO.Error == true && Error != null)
      {
         Error.SetActive(true);
      }
      if(Error != null)
      {
         if(INICIO.Error == false)
         {
            Error.SetActive(false);
         }
         if(INICIO.Error2 == true)
         {
            Error2.SetActive(true);
         }
         if(INICIO.Error2 == false)
         {
            Error2.SetActive(false);
         }
      }
      if(Input.touchCount > 0)
      {
         if(Camera.current == null)
         {
            return;
         }
         Ray ray = Camera.current.ScreenPointToRay(Input.GetTouch(0).position);
         RaycastHit raycastHit= new RaycastHit();
         if(Physics.Raycast(ray, out raycastHit))
         {
            if(Input.GetTouch(0).phase == TouchPhase.Ended)
            {
               // Exit starts loading the "Menu" scene asynchronously and keeps the operation in
               // INICIO.async.
               if(raycastHit.collider.gameObject.name == "Exit")
               {
                  INICIO.async = Application.LoadLevelAsync("Menu");
                  return;
               }
               else
                  {
                     // These four buttons each open a fixed URL in the system browser. They are
                     // separate ifs, so the press goes on to the checks after them.
                     if(raycastHit.collider.gameObject.name == "OKd")
                     {
                        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app1");
                     }
                     if(raycastHit.collider.gameObject.name == "CW")
                     {
                        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app2");
                     }
                     if(raycastHit.collider.gameObject.name == "PG")
                     {
                        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app3");
                     }
                     if(raycastHit.collider.gameObject.name == "AF")
                     {
                        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app4");
                     }
                     // Each OKs tap moves only the first of INTER[21] to INTER[24] that is at 1 up
                     // to 2. For example, with 21 at 2 and 22 and 23 at 1, one tap sets 22 and the
                     // next sets 23.
                     if(raycastHit.collider.gameObject.name == "OKs")
                     {
                        if(INICIO.INTER[21] == 1)
                        {
                           INICIO.INTER[21] = 2;
                           return;
                        }
                        if(INICIO.INTER[22] == 1)
                        {
                           INICIO.INTER[22] = 2;
                           return;
                        }
                        if(INICIO.INTER[23] == 1)
                        {
                           INICIO.INTER[23] = 2;
                           return;
                        }
                        if(INICIO.INTER[24] == 1)
                        {
                           INICIO.INTER[24] = 2;
                           return;
                        }
                     }
                     // Keypad: the buttons "KO (0)" to "KO (9)" each append their digit to
                     // INICIO.nume and play the button's AudioSource, so taps on 3, 0 and 5 give
                     // "305". The number has no length limit here.
                     if(raycastHit.collider.gameObject.name == "KO (0)")
                     {
                        INICIO.nume += "0";
                        raycastHit.collider.gameObject.GetComponent<AudioSource>().Play();
                        return;
                     }
                     else
                      {
                         if(raycastHit.collider.gameObject.name == "KO (1)")
                         {
                            INICIO.nume += "1";
                            raycastHit.collider.gameObject.GetComponent<AudioSource>().Play();
                            return;
                         }
                         else
                          {
                              if(raycastHit.collider.gameObject.name == "KO (2)")
                              {
                                 INICIO.nume += "2";
                                 raycastHit.collider.gameObject.GetComponent<AudioSource>().Play();
                                 return;
                              }
                              else
                               {
                                  if(raycastHit.collider.gameObject.name == "KO (3)")
                                  {
                                     INICIO.nume += "3";
                                     raycastHit.collider.gameObject.GetComponent<AudioSource>().Play();
                                     return;
                                  }
                                  else
                                   {
                                       if(raycastHit.collider.gameObject.name == "KO (4)")
                                       {
                                          INICIO.nume += "4";
                                          raycastHit.collider.gameObject.GetComponent<AudioSource>().Play();
                                          return;
                                       }
                                      else
                                       {
                                           if(raycastHit.collider.gameObject.name == "KO (5)")
                                           {
                                              INICIO.nume += "5";
                                              raycastHit.collider.gameObject.GetComponent<AudioSource>().Play();
                                              return;
                                           }
                                           else
                                            {
                                                if(raycastHit.collider.gameObject.name == "KO (6)")
                                                {
                                                   INICIO.nume += "6";
                                                   raycastHit.collider.gameObject.GetComponent<AudioSource>().Play();
                                                   return;
                                                }
                                                else
                                                 {
                                                     if(raycastHit.collider.gameObject.name == "KO (7)")
                                                     {
                                                        INICIO.nume += "7";
                                                        raycastHit.collider.gameObject.GetComponent<AudioSource>().Play();
                                                        return;
                                                     }
                                                     else
                                                      {
                                                          if(raycastHit.collider.gameObject.name == "KO (8)")
                                                          {
                                                             INICIO.nume += "8";
                                                             raycastHit.collider.gameObject.GetComponent<AudioSource>().Play();
                                                             return;
                                                          }
                                                         else
                                                          {
                                                              if(raycastHit.collider.gameObject.name == "KO (9)")
                                                              {
                                                                 INICIO.nume += "9";
                                                                 raycastHit.collider.gameObject.GetComponent<AudioSource>().Play();
                                                                 return;
                                                              }
                                                              else
                                                               {
                                                                   // The clear key empties the typed number; otherwise
                                                                   // digits are only removed by this key.
                                                                   if(raycastHit.collider.gameObject.name == "KOsBORRA")
                                                                   {
                                                                      INICIO.nume = string.Empty;
                                                                      raycastHit.collider.gameObject.GetComponent<AudioSource>().Play();
                                                                      return;
                                                                   }
                                                                   else
                                                                   {
                                                                      // Dialing works only while Phone is true, and Spers2
                                                                      // checks the typed number.
                                                                      if(raycastHit.collider.gameObject.name == "KOs" && INICIO.Phone == true)
                                                                      {
                                                                         StartCoroutine(Spers2());
                                                                      }
                                                                   }
                                                               }
                                                          }
                                                     }
                                                 }
                                           }
                                       }
                                  }
                              }
                          }
                     }
               }
            }
            if(Input.GetTouch(0).phase == TouchPhase.Began)
            {
               // The else-if chain uses at most one medicine per press. Each needs its value at 1
               // and Stress at or below 9, and adds 2, so 9 becomes 11. It then marks the medicine
               // as 2, clears Equipo1 and resets Energia.cas2.
               if(INICIO.Medicina == 1 && raycastHit.collider.gameObject.name == "Medicina" && INICIO.Stress <= 9)
               {
                  INICIO.Medicina= 2;
                  INICIO.Equipo1 = null;
                  INICIO.Stress += 2;
                  Energia.cas2= false;
               }
               else
               {
                  if(INICIO.Medicina2 == 1 && raycastHit.collider.gameObject.name == "Medicina2" && INICIO.Stress <= 9)
                  {
                     INICIO.Medicina2 = 2;
                     INICIO.Equipo1 = null;
                     INICIO.Stress += 2;
                     Energia.cas2 = false;
                  }
                  else
                  {
                     if(INICIO.Medicina3 == 1 && raycastHit.collider.gameObject.name == "Medicina3" && INICIO.Stress <= 9)
                     {
                        INICIO.Medicina3 = 2;
                        INICIO.Equipo1 = null;
                        INICIO.Stress += 2;
                        Energia.cas2 = false;
                     }
                     else
                     {
                        if(INICIO.Medicina4 == 1 && raycastHit.collider.gameObject.name == "Medicina4" && INICIO.Stress <= 9)
                        {
                           INICIO.Medicina4 = 2;
                           INICIO.Equipo1 = null;
                           INICIO.Stress += 2;
                           Energia.cas2 = false;
                        }
                        else
                        {
                           // SAVE asks for confirmation only when Stress is above 0. While Seguro2
                           // is set, each press returns here after the OK and KO checks, so every
                           // button below is blocked.
                           if(raycastHit.collider.gameObject.name == "SAVE" && INICIO.Stress > 0)
                           {
                              INICIO.Seguro2 = true;
                           }
                           if(INICIO.Seguro2 == true && raycastHit.collider.gameObject.name == "KO")
                           {
                              INICIO.RETARD = false;
                              INICIO.Seguro2 = false;
                           }
                           // Confirming save clears Seguro2 first, so the same OK press also
                           // reaches the general OK handling below.
                           if(INICIO.Seguro2 == true && raycastHit.collider.gameObject.name == "OK")
                           {
                              INICIO.RETARD = false;
                              INICIO.Cont = true;
                              INICIO.Salvar = true;
                              INICIO.Seguro2 = false;
                           }
                           if(INICIO.Seguro2 == true)
                           {
                              return;
                           }
                           // The Store and ExitStore buttons set and clear BUY, and the BAJA and
                           // SUBE buttons set and clear INICIO.BAJA. LOAD sets Cargar, which makes
                           // both touch handlers return at once while it stays true.
                           if(raycastHit.collider.gameObject.name == "ExitStore")
                           {
                              INICIO.BUY = false;
                           }
                           if(raycastHit.collider.gameObject.name == "Store")
                           {
                              INICIO.BUY = true;
                           }
                           if(raycastHit.collider.gameObject.name == "LOAD")
                           {
                              INICIO.Cargar = true;
                           }
                           if(raycastHit.collider.gameObject.name == "BAJA")
                           {
                              INICIO.BAJA = true;
                           }
                           if(raycastHit.collider.gameObject.name == "SUBE")
                           {
                              INICIO.BAJA = false;
                           }
                           // OK clears all message flags, and rest clears RETARD again 0.4 s
                           // later. The else chain below runs only for presses that are not OK.
                           if(raycastHit.collider.gameObject.name == "OK")
                           {
                              INICIO.RETARD = false;
                              INICIO.Error = false;
                              INICIO.Error3 = false;
                              INICIO.Error2 = false;
                              StartCoroutine(rest());
                           }
                           else
                           {
                              // The inventory opens 0.1 s after the press instead of at once.
                              // Otherwise ToqueInvent, running on the same Began touch of the same
                              // button, could see it open and close it again.
                              if(INICIO.BtnInvet == false && raycastHit.collider.gameObject.name == "BotonInventario" && INICIO.Stress > 0)
                              {
                                 StartCoroutine(sper());
                              }
                              else
                                {
                                   // Switching on needs the charged flashlight and at least 1
                                   // energy, while switching off needs only the flashlight. The
                                   // else-if keeps one tap from switching on and then straight
                                   // off.
                                   if(INICIO.LinternaBateria == 1 && raycastHit.collider.gameObject.name == "LinternaBateriaIN" && INICIO.LinON == false && INICIO.Energy >= 1)
                                   {
                                      INICIO.LinON= true;
                                   }
                                   else
                                    {
                                        if(INICIO.LinternaBateria == 1 && raycastHit.collider.gameObject.name == "LinternaBateriaIN" && INICIO.LinON == true)
                                        {
                                           INICIO.LinON= false;
                                        }
                                        else
                                         {
                                             // With BookFantasma set, pressing the book sets
                                             // INTER[31] to 4 and Book to 3 and clears Equipo1.
                                             if(raycastHit.collider.gameObject.name == "Book" && INICIO.BookFantasma == true)
                                             {
                                                INICIO.INTER[31] = 4;
                                                INICIO.Book = 3;
                                                INICIO.Equipo1 = null;
                                             }
                                             else
                                                {
                                                   // While Habla is set, pressing this key gives Llave1
                                                   // and moves the flag from Habla to Habla2, so the
                                                   // key is given only once per Habla.
                                                   if(raycastHit.collider.gameObject.name == "Llave1" && INICIO.Habla == true)
                                                   {
                                                      INICIO.Llave1 = 1;
                                                      INICIO.Habla = false;
                                                      INICIO.Habla2 = true;
                                                   }
                                                }
                                         }
                                   }
                              }
                           }
                        }
                     }
                  }
               }
            }
         }
      }
   }

   /// <summary>
   /// Opens the inventory after the 0.1 s delay that the inventory button press needs.
   /// </summary>
   public virtual IEnumerator sper()
   {
      yield return new WaitForSeconds(0.1f);
      INICIO.BtnInvet = true;
   }

   /// <summary>
   /// Clears RETARD a second time, 0.4 s after OK.
   /// </summary>
   public virtual IEnumerator rest()
   {
      yield return new WaitForSeconds(0.4f);
      INICIO.RETARD = false;
   }

   /// <summary>
   /// Waits 0.5 s, then starts loading scene "1" asynchronously into INICIO.async.
   /// </summary>
   public virtual IEnumerator Carga1()
   {
      yield return new WaitForSeconds(0.5f);
      INICIO.async = Application.LoadLevelAsync("1");
   }

   /// <summary>
   /// Tono is set at once. After 0.5 s Phone is cleared, which stops the KOs button from dialing
   /// again, and INTER[31] is set only when nume equals the fixed four-digit string. nume is not
   /// cleared here, so the digits stay until the clear key is pressed.
   /// </summary>
   public virtual IEnumerator Spers2()
   {
      INICIO.Tono = true;
      yield return new WaitForSeconds(0.5f);
      INICIO.Phone= false;
      if(INICIO.nume == "7419")
      {
         INICIO.INTER[31] = 1;
      }
   }
}
/// <summary>
/// Copies INICIO.error into the TextMesh on the same object every frame, so the text always shows
/// the latest message.
/// </summary>
[Serializable]
public class error : MonoBehaviour
{
   public virtual void Start()
   {
   }

   public virtual void Update()
   {
      GetComponent<TextMesh>().text = INICIO.error;
   }
}
/// <summary>
/// Sets the Animator's "Estados" parameter every frame: 2 while INICIO.FADES is true and 1 while it
/// is false.
/// </summary>
[Serializable]
public class fade : MonoBehaviour
{
   public virtual void Start()
   {
   }

   public virtual void Update()
   {
      if(INICIO.FADES == true)
      {
         GetComponent<Animator>().SetInteger("Estados", 2);
      }
      if(INICIO.FADES == false)
      {
         GetComponent<Animator>().SetInteger("Estados", 1);
      }
   }
}
/// <summary>
/// Starts the background music once for the whole run.
/// </summary>
[Serializable]
public class musica : MonoBehaviour
{
   /// <summary>
   /// Static, so it is shared by every instance and kept across scene loads. Only the first
   /// instance whose Update runs plays its clip and is kept with DontDestroyOnLoad; later copies
   /// never call Play here.
   /// </summary>
   [NonSerialized]
   public static bool dp= false;

   public virtual void Start()
   {
   }

   public virtual void Update()
   {
      if(!dp)
      {
         dp= true;
         GetComponent<AudioSource>().Play();
         DontDestroyOnLoad(gameObject);
      }
   }
}
