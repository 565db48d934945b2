/*
 * Turns touches into game actions. Each frame the first touch is raycast from the main camera, and
 * the name or tag of the collider it hits is matched against fixed strings. A touch that ends
 * drives the title and options buttons: language, resolution, quit, new game and continue. A touch
 * that begins drives in-game actions: picking up items, using the equipped item, and opening doors
 * and the elevator. This component owns almost no state; it reads and writes static fields of
 * INICIO, FirstPersonControl, COLISION and Conexion, which other scripts share. New game resets
 * the item counters and INICIO.INTER in Carga1 before loading scene "1", and each successful
 * pickup calls Genera to spawn Objetivo at this object's position.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class toque : MonoBehaviour
{

    float x;
    float z;
    [System.NonSerialized]
    public static int tapCount;
    [System.NonSerialized]
    public static bool CamNoMov = false;
    [System.NonSerialized]
    public static bool NoMoveZoom = false;
    [System.NonSerialized]
    public static bool EsperarCAM = false;
    float s = 0;
    bool d = false;
    /// <summary>
    /// Rotation handed to Genera for each spawned copy. It starts as Quaternion.identity and
    /// nothing in this class changes it, so copies come out unrotated.
    /// </summary>
    Quaternion rot = Quaternion.identity;
    GameObject Tocado;
    Animator Anix;
    /// <summary>
    /// Object that Genera clones. As a public field on a MonoBehaviour, Unity fills it from the
    /// Inspector. It must be assigned before any pickup succeeds, because Instantiate throws on a
    /// null original.
    /// </summary>
    public GameObject Objetivo;
    
    void Start()
    {

    }

    /// <summary>
    /// Handles at most one touch per frame. The touch-end branch and the touch-begin branch share
    /// one raycast hit, and a touch has only one phase per frame, so only one branch runs. Several
    /// branches return early and end handling for the frame, so the order of the checks decides
    /// which action wins when more than one could match.
    /// </summary>
    void Update()
    {


        // All touch handling stops while INICIO.Cargar is true. Carga2 sets it one second after
        // Continue is touched.
        if (INICIO.Cargar == true) return;
        // The error branches below set INICIO.Error together with INICIO.RETARD. From then on this
        // guard ignores every touch until the flag is cleared.
        if (INICIO.Error == true) return;
        // INICIO.Error2 is raised by the elevator button while the fuse is not installed, and it
        // blocks input the same way.
        if (INICIO.Error2 == true) return;
        if (INICIO.Error3 == true) return;
        // Every Error and Error2 set in this method also sets RETARD. Clearing only the error flag
        // is therefore not enough to resume touch input.
        if (INICIO.BtnInvet == true || INICIO.RETARD == true) return;

        // Only Input.GetTouch(0) is read. Extra fingers are ignored, and with no touch nothing
        // happens this frame.
        if (Input.touchCount > 0)
        {

            // The ray runs from the main camera through the touch's screen position. Camera.main
            // must exist, or this line throws.
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            RaycastHit hit = new RaycastHit();

            // A touch that hits no collider does nothing. Past this point hit.collider is
            // non-null, and its name or tag selects the action, so renaming a scene object
            // disconnects it from this code.
            if (Physics.Raycast(ray, out hit))
            {

                // Release actions for the title and options buttons: these react when the finger
                // lifts, not on first contact.
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {

                    // Clears Conexion.con. This runs even while options are open or there is no
                    // network, because it comes before both returns below.
                    if (hit.collider.gameObject.name == "Conect")
                    {

                        Conexion.con = false;
                    }


                    // INICIO.Idioma false selects the English texts and true the Spanish ones in
                    // every message this class writes.
                    if (hit.collider.gameObject.name == "ING")
                    {
                        INICIO.Idioma = false;
                    }
                    if (hit.collider.gameObject.name == "ESP")
                    {
                        INICIO.Idioma = true;
                    }

                    // Opens options. Because of the return below, the same touch cannot also act
                    // on ExitGame, Start or Continue.
                    if (hit.collider.gameObject.name == "OPT")
                    {
                        INICIO.Opt = true;

                        
                    }
                    // Closing options sets Opt false, so handling falls past the return below. The
                    // hit name is KOOPT, so none of the later buttons match.
                    if (hit.collider.gameObject.name == "KOOPT")
                    {
                        INICIO.Opt = false;
                        
                    }

                    if (hit.collider.gameObject.name == "HDOn")
                    {

                        // HDOn switches to half of Load.Ancho by half of Load.Alto, in full
                        // screen. For 1920 by 1080 that gives 960 by 540. Integer division drops
                        // the remainder, so a width of 1081 gives 540.
                        Screen.SetResolution(Load.Ancho / 2, Load.Alto / 2, true);
                        INICIO.HD = true;

                    }
                    if (hit.collider.gameObject.name == "HDOff")
                    {
                        
                        // HDOff restores the full Load.Ancho by Load.Alto. INICIO.HD records which
                        // of the two sizes is active.
                        Screen.SetResolution(Load.Ancho, Load.Alto, true);
                        INICIO.HD = false;

                    }



                    // While options are open, only the buttons above respond. This return skips
                    // quit, new game and continue.
                    if (INICIO.Opt == true) return;

                    {
                        // Quit is checked before the network test, so it works with Conexion.NETs
                        // false. Application.Quit is ignored inside the editor.
                        if (hit.collider.gameObject.name == "ExitGame")
                            Application.Quit();

                    }
                    // Start and Continue need Conexion.NETs true; without it the touch ends here.
                    if (Conexion.NETs == false) return;

                    if (hit.collider.gameObject.name == "Start")
                    {
                        
                        // New game clears FirstPersonControl.INs and raises the fade flag. Carga1
                        // then resets all progress one second later.
                        FirstPersonControl.INs = false;
                        INICIO.FADES = true;
                        // The coroutine runs on this component. If this object is deactivated or
                        // destroyed during the wait, the reset and the scene load never happen.
                        StartCoroutine(Carga1());
                    }

                    if (hit.collider.gameObject.name == "Continue")
                    {
                        // Continue keeps existing progress. It clears INICIO.FirstLoad, and
                        // through Carga2 it only sets INICIO.Cargar.
                        INICIO.FirstLoad = false;
                        INICIO.FADES = true;
                        StartCoroutine(Carga2());
                    }



                }

                //started to touch
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {

                    // Press actions start here; they fire on first contact. The phone flag is only
                    // set while it is still false, so repeated touches change nothing.
                    if (hit.collider.gameObject.name == "phone" && INICIO.Phone == false)
                    {

                        INICIO.Phone = true;
                        
                    }

                    // Touching the object named Farmer sets INICIO.Habla. Unlike the pickups, this
                    // does not check FirstPersonControl.COLISION.
                    if (hit.collider.gameObject.name == "Farmer")
                    {
                        INICIO.Habla = true;
                    }

                    // Works only after INICIO.BookFantasma is set. It stores 4 in
                    // INICIO.INTER[31], moves Book to 3 and empties the equipped slot. Carga1
                    // resets BookFantasma to false.
                    if (hit.collider.gameObject.name == "Farmer (1)" && INICIO.BookFantasma == true)
                    {
                        INICIO.INTER[31] = 4;
                        INICIO.Book = 3;
                        INICIO.Equipo1 = null;
                    }


                    // Tocado holds the last object touched, but nothing in this file reads it
                    // again.
                    Tocado = hit.collider.gameObject;
                    
                    //si estoy apuntando a un objeto
                    if (FirstPersonControl.COLISION != null)
                    {

                        //estoy sobre el objeto Coger


                        //Objeto Coger Placa
                        if (hit.collider.gameObject.name == "PlacaCoger" && FirstPersonControl.COLISION.name == "Placa")
                        {
                            // Pickup pattern used below: the touched collider's name and
                            // FirstPersonControl.COLISION's name must both match. Then Genera
                            // spawns Objetivo, the INICIO counter becomes 1, and the world object
                            // is destroyed. Unity defers Destroy to the end of the frame, so later
                            // checks in this pass still see COLISION and its name.
                            Genera();
                            // Counter states used in this class: Carga1 sets 0, pickup sets 1, and
                            // Placa moves to 2 when it is dropped at SuletaPlaca.
                            INICIO.Placa = 1;
                            Destroy(FirstPersonControl.COLISION);
                        }

                        //Objeto Coger Trapo
                        if (hit.collider.gameObject.name == "TrapoCoger" && FirstPersonControl.COLISION.name == "Trapo")
                        {
                            // This pickup and the others without a LinON test work in the dark.
                            // The blocks further down that test INICIO.LinON refuse with a message
                            // instead.
                            Genera();
                            INICIO.Trapo = 1;
                            Destroy(FirstPersonControl.COLISION);
                        }

                        //Objeto Coger Alcohol
                        if (hit.collider.gameObject.name == "AlcoholCoger" && FirstPersonControl.COLISION.name == "Alcohol")
                        {
                            Genera();
                            INICIO.Alcohol = 1;
                            Destroy(FirstPersonControl.COLISION);
                        }

                        //Objeto Coger Medicina
                        if (hit.collider.gameObject.name == "MedicinaCoge" && FirstPersonControl.COLISION.name == "Medicina")
                        {
                            // The medicine pickups use distinct names on both sides (MedicinaCoge
                            // with Medicina, MedicinaCoge2 with Medicina2, and so on). A touch can
                            // therefore match at most one, and each sets its own counter.
                            Genera();
                            INICIO.Medicina = 1;
                            Destroy(FirstPersonControl.COLISION);
                        }

                        if (hit.collider.gameObject.name == "MedicinaCoge2" && FirstPersonControl.COLISION.name == "Medicina2")
                        {
                            Genera();
                            INICIO.Medicina2 = 1;
                            Destroy(FirstPersonControl.COLISION);
                        }

                        if (hit.collider.gameObject.name == "MedicinaCoge3" && FirstPersonControl.COLISION.name == "Medicina3")
                        {
                            Genera();
                            INICIO.Medicina3 = 1;
                            Destroy(FirstPersonControl.COLISION);
                        }

                        if (hit.collider.gameObject.name == "MedicinaCoge4" && FirstPersonControl.COLISION.name == "Medicina4")
                        {
                            Genera();
                            INICIO.Medicina4 = 1;
                            Destroy(FirstPersonControl.COLISION);
                        }

                        //Objeto Coger Tijeras
                        if (hit.collider.gameObject.name == "TijerasCoger" && FirstPersonControl.COLISION.name == "Tijeras")
                        {
                            // Scissors picked up here are what the Cuerda check in the room
                            // section looks for once equipped.
                            Genera();
                            INICIO.Tijeras = 1;
                            Destroy(FirstPersonControl.COLISION);
                        }



                        //Objeto Coger FUSE
                        if (hit.collider.gameObject.name == "FuseCoge" && FirstPersonControl.COLISION.name == "Fuse")
                        {
                            // FuseCoge takes the Fuse object without light, while the FuseCoger
                            // block below needs INICIO.LinON. Both set Fuse to 1, a state the
                            // NoFuse and elevator checks still treat as not installed.
                            Genera();
                            INICIO.Fuse = 1;
                            Destroy(FirstPersonControl.COLISION);
                        }

                        //Objeto Coger Linterna
                        if (hit.collider.gameObject.name == "LinternaCoge" && FirstPersonControl.COLISION.name == "Linterna")
                        {
                            Genera();
                            INICIO.Linterna = 1;
                            Destroy(FirstPersonControl.COLISION);
                        }

                        //Objeto Coger Pilas linterna
                        if (hit.collider.gameObject.name == "PilasCoge" && FirstPersonControl.COLISION.name == "Pilas")
                        {
                            Genera();
                            INICIO.Pilas = 1;
                            Destroy(FirstPersonControl.COLISION);
                        }

                        // C# binds this else to the inner if (INICIO.LinON). With the light off,
                        // the message therefore appears only when the touched object is FuseCoger.
                        // The same shape repeats for Palo, Garrafa, Jeringa, Carne, the five keys
                        // and Mechero.
                        if (hit.collider.gameObject.name == "FuseCoger")
                            if (INICIO.LinON == true)
                            {
                                if (FirstPersonControl.COLISION.name == "Fuse")
                                {
                                    Genera();
                                    INICIO.Fuse = 1;
                                    Destroy(FirstPersonControl.COLISION);
                                }
                            }
                            else
                            {
                                // Error pattern: RETARD and the message text are set, then Error.
                                // The guards at the top of Update then ignore touches until the
                                // flags are cleared. INICIO.Idioma picks the language.
                                INICIO.RETARD = true;
                                if (INICIO.Idioma == false)
                                    INICIO.error = "You can not do that in the dark!";
                                else
                                    INICIO.error = "No puede hacer eso a oscuras!";
                                INICIO.Error = true;



                            }
                        //Objeto Coger Palo
                        if (hit.collider.gameObject.name == "PaloCoger")
                            if (INICIO.LinON == true)
                            {
                                // With the light on, the touch only succeeds if COLISION is the
                                // matching object. Otherwise nothing happens and no message is
                                // shown.
                                if (FirstPersonControl.COLISION.name == "Palo")
                                {
                                    Genera();
                                    INICIO.Palo = 1;
                                    Destroy(FirstPersonControl.COLISION);
                                }
                            }
                            else
                            {
                                INICIO.RETARD = true;

                                if (INICIO.Idioma == false)
                                    INICIO.error = "You can not do that in the dark!";
                                else
                                    INICIO.error = "No puede hacer eso a oscuras!";

                                INICIO.Error = true;


                            }


                        //Objeto Coger Garrafa
                        if (hit.collider.gameObject.name == "GarrafaCoger")
                            if (INICIO.LinON == true)
                            {
                                // Garrafa goes to 1 here. At PropanoCoger it moves to 2 and
                                // GarrafaF to 1.
                                if (FirstPersonControl.COLISION.name == "Garrafa")
                                {
                                    Genera();
                                    INICIO.Garrafa = 1;
                                    Destroy(FirstPersonControl.COLISION);
                                }
                            }

                            else
                            {
                                INICIO.RETARD = true;


                                if (INICIO.Idioma == false)
                                    INICIO.error = "You can not do that in the dark!";
                                else
                                    INICIO.error = "No puede hacer eso a oscuras!";

                                INICIO.Error = true;


                            }

                        //Objeto Coger Jeringa
                        if (hit.collider.gameObject.name == "JeringaCoger")
                            if (INICIO.LinON == true)
                            {
                                if (FirstPersonControl.COLISION.name == "Jeringa")
                                {
                                    Genera();
                                    INICIO.Jeringa = 1;
                                    Destroy(FirstPersonControl.COLISION);
                                }
                            }
                            else
                            {
                                INICIO.RETARD = true;


                                if (INICIO.Idioma == false)
                                    INICIO.error = "You can not do that in the dark!";
                                else
                                    INICIO.error = "No puede hacer eso a oscuras!";

                                INICIO.Error = true;


                            }

                        //Objeto Coger Carne
                        if (hit.collider.gameObject.name == "CarneCoger")
                            if (INICIO.LinON == true)
                            {
                                // Carne goes to 1 here and to 3 when it is placed on PlatoCarne.
                                if (FirstPersonControl.COLISION.name == "Carne")
                                {
                                    Genera();
                                    INICIO.Carne = 1;
                                    Destroy(FirstPersonControl.COLISION);
                                }
                            }
                            else
                            {
                                INICIO.RETARD = true;


                                if (INICIO.Idioma == false)
                                    INICIO.error = "You can not do that in the dark!";
                                else
                                    INICIO.error = "No puede hacer eso a oscuras!";

                                INICIO.Error = true;


                            }


                        //Objeto Coger Llave1
                        if (hit.collider.gameObject.name == "Llave1Coger")
                            if (INICIO.LinON == true)
                            {
                                // Keys 1 to 5 each go to 1 here, and to 2 when used on the
                                // matching Picaporte in the room section.
                                if (FirstPersonControl.COLISION.name == "Llave1")
                                {
                                    Genera();
                                    INICIO.Llave1 = 1;
                                    Destroy(FirstPersonControl.COLISION);
                                }
                            }
                            else
                            {
                                INICIO.RETARD = true;


                                if (INICIO.Idioma == false)
                                    INICIO.error = "You can not do that in the dark!";
                                else
                                    INICIO.error = "No puede hacer eso a oscuras!";

                                INICIO.Error = true;

                            }


                        //Objeto Coger Llave2
                        if (hit.collider.gameObject.name == "Llave2Coger")
                            if (INICIO.LinON == true)
                            {
                                if (FirstPersonControl.COLISION.name == "Llave2")
                                {
                                    Genera();
                                    INICIO.Llave2 = 1;
                                    Destroy(FirstPersonControl.COLISION);
                                }
                            }
                            else
                            {
                                INICIO.RETARD = true;


                                if (INICIO.Idioma == false)
                                    INICIO.error = "You can not do that in the dark!";
                                else
                                    INICIO.error = "No puede hacer eso a oscuras!";

                                INICIO.Error = true;

                            }


                        //Objeto Coger Pala
                        if (hit.collider.gameObject.name == "PalaCoger" && FirstPersonControl.COLISION.name == "Pala")
                        {
                            // The shovel can be picked up in the dark too. Equipped as
                            // INICIO.Equipo1, it is what the Tumba check looks for.
                            Genera();
                            INICIO.Pala = 1;
                            Destroy(FirstPersonControl.COLISION);
                        }

                        //Objeto Coger Llave3
                        if (hit.collider.gameObject.name == "Llave3Coger")
                            if (INICIO.LinON == true)
                            {
                                if (FirstPersonControl.COLISION.name == "Llave3")
                                {
                                    Genera();
                                    INICIO.Llave3 = 1;
                                    Destroy(FirstPersonControl.COLISION);
                                }
                            }
                            else
                            {
                                INICIO.RETARD = true;


                                if (INICIO.Idioma == false)
                                    INICIO.error = "You can not do that in the dark!";
                                else
                                    INICIO.error = "No puede hacer eso a oscuras!";

                                INICIO.Error = true;

                            }


                        //Objeto Coger Llave4
                        if (hit.collider.gameObject.name == "Llave4Coger")
                            if (INICIO.LinON == true)
                            {
                                if (FirstPersonControl.COLISION.name == "Llave4")
                                {
                                    Genera();
                                    INICIO.Llave4 = 1;
                                    Destroy(FirstPersonControl.COLISION);
                                }
                            }
                            else
                            {
                                INICIO.RETARD = true;


                                if (INICIO.Idioma == false)
                                    INICIO.error = "You can not do that in the dark!";
                                else
                                    INICIO.error = "No puede hacer eso a oscuras!";

                                INICIO.Error = true;

                            }




                        //Objeto Coger Llave5
                        if (hit.collider.gameObject.name == "Llave5Coger")
                            if (INICIO.LinON == true)
                            {
                                if (FirstPersonControl.COLISION.name == "Llave5")
                                {
                                    Genera();
                                    INICIO.Llave5 = 1;
                                    Destroy(FirstPersonControl.COLISION);
                                }
                            }
                            else
                            {
                                INICIO.RETARD = true;


                                if (INICIO.Idioma == false)
                                    INICIO.error = "You can not do that in the dark!";
                                else
                                    INICIO.error = "No puede hacer eso a oscuras!";

                                INICIO.Error = true;

                            }



                        //Objeto Coger Mechero
                        if (hit.collider.gameObject.name == "MecheroCoger")
                            if (INICIO.LinON == true)
                            {
                                // Once equipped, the lighter is what GarrafaMecha accepts below.
                                if (FirstPersonControl.COLISION.name == "Mechero")
                                {
                                    Genera();
                                    INICIO.Mechero = 1;
                                    Destroy(FirstPersonControl.COLISION);
                                }
                            }
                            else
                            {
                                INICIO.RETARD = true;


                                if (INICIO.Idioma == false)
                                    INICIO.error = "You can not do that in the dark!";
                                else
                                    INICIO.error = "No puede hacer eso a oscuras!";

                                INICIO.Error = true;

                            }

                        

                        //Objeto Coger Libro
                        if (hit.collider.gameObject.name == "BookCoger" && FirstPersonControl.COLISION.name == "Book")
                        {
                            // Book goes to 1 here; the Farmer (1) branch above sets it to 3.
                            Genera();
                            INICIO.Book = 1;
                            Destroy(FirstPersonControl.COLISION);
                        }

                        // This check uses the tag, not the name. Any object tagged NoFuse reports
                        // a missing fuse while Fuse is 0 or 1 and the light is on. Once Fuse is 2
                        // it stays silent.
                        if (hit.collider.gameObject.tag == "NoFuse" && INICIO.Fuse < 2 && INICIO.LinON == true)
                        {
                            INICIO.RETARD = true;

                            if(INICIO.Idioma == false)
                            INICIO.error = "Need a fuse!";
                            else
                                INICIO.error = "Necesitas un fusible!";

                            INICIO.Error = true;


                        }

                        // Digging needs the light and Pala equipped, and stores 1 in
                        // INICIO.INTER[32]. The next block is the exact opposite case. With the
                        // light on, a touch on Tumba therefore gives either this result or the
                        // shovel message; in the dark it gives neither.
                        if (hit.collider.gameObject.name == "Tumba" && INICIO.Equipo1 != null && INICIO.Equipo1.name == "Pala" && INICIO.LinON == true)
                        {
                            INICIO.INTER[32] = 1;
                            

                        }
                        if (hit.collider.gameObject.name == "Tumba" && (INICIO.Equipo1 == null || INICIO.Equipo1.name != "Pala") && INICIO.LinON == true)
                        {
                            INICIO.RETARD = true;

                            if (INICIO.Idioma == false)
                                INICIO.error = "Need a shovel!";
                            else
                                INICIO.error = "Necesitas una pala!";

                            INICIO.Error = true;


                        }


                        //Objeto Soltar
                        if (hit.collider.gameObject.name == "PlatoCarne" && INICIO.Equipo1 != null && INICIO.Equipo1.name == "CarneV" && INICIO.Perro < 3 && FirstPersonControl.COLISION.name == "PerroLuz")
                        {
                            // Feeding needs CarneV equipped, INICIO.Perro below 3 and COLISION
                            // named PerroLuz. It spawns Objetivo, moves Carne to 3 and stores 1 in
                            // INTER[23]. The equipped item stays in hand.
                            Genera();
                            INICIO.Carne = 3;
                            INICIO.INTER[23] = 1;

                            
                        }


                        // With GarrafaTrapo equipped, this sets GarrafaTrapo to 2 and empties the
                        // hand. The null check on Equipo1 comes before its name is read, so an
                        // empty hand is simply skipped.
                        if (hit.collider.gameObject.name == "FireOn" && FirstPersonControl.COLISION.name == "Fire" && INICIO.Equipo1 != null && INICIO.Equipo1.name == "GarrafaTrapo")
                        {
                            INICIO.GarrafaTrapo = 2;
                            INICIO.Equipo1 = null;
                        }

                        if (INICIO.Equipo1 != null && hit.collider.gameObject.name == "GarrafaMecha" && INICIO.Equipo1.name == "Mechero" && FirstPersonControl.COLISION.name == "Fire")
                        {
                            // GarrafaMecha with Mechero equipped sets GarrafaTrapo to 3 and leaves
                            // the lighter in hand.
                            INICIO.GarrafaTrapo = 3;
                        }


                        // Filling needs Garrafa equipped and COLISION named Propano. Then GarrafaF
                        // becomes 1 and Garrafa 2, the propane object is destroyed, and the hand
                        // is emptied.
                        if (hit.collider.gameObject.name == "PropanoCoger")
                        {

                            if (INICIO.Equipo1 != null)
                            {
                                if (INICIO.Equipo1.name == "Garrafa")
                                {


                                    // Holding Garrafa while COLISION is some other object does
                                    // nothing and shows no message.
                                    if (FirstPersonControl.COLISION.name == "Propano")
                                    {
                                        INICIO.GarrafaF = 1;
                                        INICIO.Garrafa = 2;
                                        Destroy(FirstPersonControl.COLISION);
                                        INICIO.Equipo1 = null;

                                    }
                                }
                                else
                                {

                                    // Any other equipped item gets the jerrycan message. The
                                    // empty-hand branch below shows the same text.
                                    INICIO.RETARD = true;

                                    if (INICIO.Idioma == false)
                                        INICIO.error = "You need a jerrycan!";
                                    else
                                        INICIO.error = "Necesitas una garrafa!";

                                    INICIO.Error = true;


                                }
                            }
                            else
                            {

                                INICIO.RETARD = true;

                                if (INICIO.Idioma == false)
                                    INICIO.error = "You need a jerrycan!";
                                else
                                    INICIO.error = "Necesitas una garrafa!";

                                INICIO.Error = true;


                            }

                        }


                    }


                    //si tengo colisionado un objeto
                    if (FirstPersonControl.COLISION != null)
                    {
                        
                        // Elevator button, only when COLISION is tagged AscensorOK. With Fuse not
                        // 2 it raises Error2 rather than a text message and ends the frame. With
                        // Fuse 2 the next block runs.
                        if (FirstPersonControl.COLISION.tag == "AscensorOK" && hit.collider.gameObject.name == "BotonAscensor" && INICIO.Fuse != 2)
                        {
                            INICIO.RETARD = true;
                            INICIO.Error2 = true;
                            return;

                        }

                        if (FirstPersonControl.COLISION.tag == "AscensorOK" && hit.collider.gameObject.name == "BotonAscensor" && INICIO.Fuse == 2)
                        {

                            // Spawns Objetivo and raises INICIO.FADES. The return skips the room
                            // section for this touch.
                            Genera();
                            INICIO.FADES = true;
                            return;

                        }

                    }

                    //si tengo colisionado un objeto dentro de una habitacion
                    if (COLISION.dd != null)
                    {

                        //inventario cajas abrir y soltar

                        //soltar placa
                        if (INICIO.Equipo1 != null && hit.collider.gameObject.name == "SuletaPlaca" && INICIO.Equipo1.name == "Placa")
                        {


                            // Dropping the plate needs Placa equipped and SuletaPlaca touched;
                            // Placa moves to 2 and INTER[18] gets 1. The room section runs
                            // whenever COLISION.dd is non-null, independent of the COLISION check
                            // above.
                            INICIO.Placa = 2;
                            INICIO.INTER[18] = 1;

                        }

                        //corta cuerda
                        if (INICIO.Equipo1 != null && hit.collider.gameObject.name == "Cuerda" && INICIO.Equipo1.name == "Tijeras")
                            INICIO.INTER[28] = 1;



                        //Facil
                        //Objeto Soltar llave
                        if (INICIO.Equipo1 != null && hit.collider.gameObject.name == "Picaporte" && hit.collider.gameObject.tag == "Cerrado" && INICIO.Equipo1.name == "Llave1")




                        {

                            // With Llave1 equipped on a Picaporte tagged Cerrado, Llave1 becomes 2
                            // and INICIO.INTER[COLISION.ID] flips between 0 and 1. COLISION.ID
                            // must be a valid index into INTER; Carga1 clears indexes 0 to 98.
                            INICIO.Llave1 = 2;

                            if (INICIO.INTER[COLISION.ID] == 0)
                            {

                                INICIO.INTER[COLISION.ID] = 1;
                                // The tag becomes Abierto in both branches. The Cerrado test above
                                // then fails on later touches, and the GeneCand check further down
                                // does not fire for this touch.
                                hit.collider.gameObject.tag = "Abierto";



                            }
                            else
                            {
                                // If the value is neither 0 nor 1, INTER and the tag stay as they
                                // are, though the key counter has already been set to 2.
                                if (INICIO.INTER[COLISION.ID] == 1)
                                {

                                    INICIO.INTER[COLISION.ID] = 0;
                                    hit.collider.gameObject.tag = "Abierto";


                                }

                            }

                        }

                        //Medio
                        if (INICIO.Equipo1 != null && hit.collider.gameObject.name == "Picaporte2" && hit.collider.gameObject.tag == "Cerrado" && INICIO.Equipo1.name == "Llave2")
                        {

                            // Same unlock steps for Picaporte2 and Llave2. Each handle name
                            // accepts only its own key.
                            INICIO.Llave2 = 2;

                            if (INICIO.INTER[COLISION.ID] == 0)
                            {

                                INICIO.INTER[COLISION.ID] = 1;
                                hit.collider.gameObject.tag = "Abierto";



                            }
                            else
                            {
                                if (INICIO.INTER[COLISION.ID] == 1)
                                {

                                    INICIO.INTER[COLISION.ID] = 0;
                                    hit.collider.gameObject.tag = "Abierto";


                                }

                            }

                        }



                        //Dificil
                        if (INICIO.Equipo1 != null && hit.collider.gameObject.name == "Picaporte3" && hit.collider.gameObject.tag == "Cerrado" && INICIO.Equipo1.name == "Llave3")
                        {
                            INICIO.Llave3 = 2;

                            if (INICIO.INTER[COLISION.ID] == 0)
                            {

                                INICIO.INTER[COLISION.ID] = 1;
                                hit.collider.gameObject.tag = "Abierto";



                            }
                            else
                            {
                                if (INICIO.INTER[COLISION.ID] == 1)
                                {

                                    INICIO.INTER[COLISION.ID] = 0;
                                    hit.collider.gameObject.tag = "Abierto";


                                }

                            }

                        }
                        //Muy Dificl
                        if (INICIO.Equipo1 != null && hit.collider.gameObject.name == "Picaporte4" && hit.collider.gameObject.tag == "Cerrado" && INICIO.Equipo1.name == "Llave4")
                        {
                            INICIO.Llave4 = 2;

                            if (INICIO.INTER[COLISION.ID] == 0)
                            {

                                INICIO.INTER[COLISION.ID] = 1;
                                hit.collider.gameObject.tag = "Abierto";



                            }
                            else
                            {
                                if (INICIO.INTER[COLISION.ID] == 1)
                                {

                                    INICIO.INTER[COLISION.ID] = 0;
                                    hit.collider.gameObject.tag = "Abierto";


                                }

                            }

                        }

                        // Handles and keys are paired by name only, Picaporte5 with Llave5 here.
                        // COLISION.ID only selects which INTER entry flips.
                        if (INICIO.Equipo1 != null && hit.collider.gameObject.name == "Picaporte5" && hit.collider.gameObject.tag == "Cerrado" && INICIO.Equipo1.name == "Llave5")
                        {
                            INICIO.Llave5 = 2;

                            if (INICIO.INTER[COLISION.ID] == 0)
                            {

                                INICIO.INTER[COLISION.ID] = 1;
                                hit.collider.gameObject.tag = "Abierto";



                            }
                            else
                            {
                                if (INICIO.INTER[COLISION.ID] == 1)
                                {

                                    INICIO.INTER[COLISION.ID] = 0;
                                    hit.collider.gameObject.tag = "Abierto";


                                }

                            }

                        }

                        //si la puerta tiene el tag cerrado echamos el texto
                        if (hit.collider.gameObject.tag == "Boqueado")
                        {
                            // Any object tagged Boqueado raises INICIO.GeneCand2 on each touch
                            // that reaches this point.
                            INICIO.GeneCand2 = true;
                        }

                        // This runs after the key checks. A door unlocked by this touch is already
                        // Abierto and does not raise GeneCand; a locked door touched without its
                        // key does.
                        if (hit.collider.gameObject.tag == "Cerrado")
                        {
                            INICIO.GeneCand = true;
                        }


                        // From here only the handle named Picaporte matters. An OpenDoor toggles
                        // its INTER entry; otherwise the equipped item or the Palo state is tried
                        // against COLISION.dd.
                        if (hit.collider.gameObject.name == "Picaporte")
                        {

                            if (FirstPersonControl.COLISION.tag == "OpenDoor")
                            {

                                // Toggle: 0 becomes 1 and 1 becomes 0. Each branch returns, so the
                                // fuse and stick steps below cannot also act on the same touch.
                                // Any other value falls through.
                                if (INICIO.INTER[COLISION.ID] == 0)
                                    
                                {
                                    INICIO.INTER[COLISION.ID] = 1;
                                    return;
                                    
                                    
                                }
                                else

                                if (INICIO.INTER[COLISION.ID] == 1)
                                {
                                    INICIO.INTER[COLISION.ID] = 0;
                                    return;
                                    
                                    
                                }
                            }

                            


                            //si estoy apuntando a un objeto en mis manos

                            //Fuse
                            //objeto puerta fusible
                            if (INICIO.Equipo1 != null)
                                if (INICIO.LinON == true)
                                {

                                    // Installing the fuse needs a COLISION.dd tagged Ascensor
                                    // whose INTER entry is still 0, plus Fuse equipped. Fuse
                                    // becomes 2, the value the NoFuse and elevator button checks
                                    // look for.
                                    if (COLISION.dd.tag == "Ascensor" && INICIO.INTER[COLISION.ID] == 0 && INICIO.Equipo1.name == "Fuse") 
                                    {
                                        INICIO.Fuse = 2;
                                        INICIO.Equipo1 = null;
                                        INICIO.INTER[COLISION.ID] = 1;
                                        return;
                                    }
                                }
                                else
                                {
                                    // This else belongs to if (INICIO.LinON). In the dark, the
                                    // message appears whenever anything at all is equipped and the
                                    // touch reached this point.
                                    INICIO.RETARD = true;


                                    if (INICIO.Idioma == false)
                                        INICIO.error = "You can not do that in the dark!";
                                    else
                                        INICIO.error = "No puede hacer eso a oscuras!";

                                    INICIO.Error = true;


                                }


                            //Puertas palo
                            if (INICIO.Equipo1 != null)
                                if (INICIO.LinON == true)
                                {

                                    // The prison doors accept the stick only while Palo is 1,
                                    // meaning picked up but not yet used. It then moves to 2.
                                    if (COLISION.dd.tag == "PuertasPrision" && INICIO.INTER[COLISION.ID] == 0 && INICIO.Equipo1.name == "Palo" && INICIO.Palo == 1 )
                                    {

                                        INICIO.Palo = 2;
                                        INICIO.Equipo1 = null;
                                        INICIO.INTER[COLISION.ID] = 1;
                                        return;
                                    }

                                }

                                else
                                {
                                    INICIO.RETARD = true;


                                    if (INICIO.Idioma == false)
                                        INICIO.error = "You can not do that in the dark!";
                                    else
                                        INICIO.error = "No puede hacer eso a oscuras!";

                                    INICIO.Error = true;


                                }



                            //caja palo
                            //Objeto Colocar Palo
                            if (INICIO.LinON == true)
                            {
                                // Placing the stick in CajaPalo needs Palo 2 and the light, and it
                                // does not check Equipo1; Palo becomes 3. Because there is no
                                // Equipo1 guard, the dark message here shows even with an empty
                                // hand.
                                if (COLISION.dd.name == "CajaPalo" && INICIO.INTER[COLISION.ID] == 0 && INICIO.Palo == 2)
                                {
                                    INICIO.Palo = 3;
                                    INICIO.Equipo1 = null;
                                    INICIO.INTER[COLISION.ID] = 1;
                                    return;
                                }
                            }
                            else
                            {
                                INICIO.RETARD = true;


                                if (INICIO.Idioma == false)
                                    INICIO.error = "You can not do that in the dark!";
                                else
                                    INICIO.error = "No puede hacer eso a oscuras!";

                                INICIO.Error = true;


                            }

                        }



                    }
                }

            }
        }
    }







    //coroutine cambiar escena

    public IEnumerator Carga1()
    {

        // Waits one second of scaled time before resetting. WaitForSeconds follows Time.timeScale,
        // so with a time scale of 0 it never resumes.
        yield return new WaitForSeconds(1);
        INICIO.LinON = false;
        // Clears the equipped state through INICIO.equipo. INICIO.Equipo1 is not assigned here.
        INICIO.equipo = string.Empty;
        // New-game starting values: Energy 10, Stress 4 (set below), and each item counter 0.
        INICIO.Energy = 10;
        INICIO.Trapo = 0;
        INICIO.Fuse = 0;
        INICIO.Placa = 0;
        INICIO.Alcohol = 0;
        INICIO.Llave1 = 0;
        INICIO.Llave2 = 0;
        INICIO.Llave3 = 0;
        INICIO.Llave4 = 0;
        INICIO.Llave5 = 0;
        INICIO.Medicina = 0;
        INICIO.Medicina2 = 0;
        INICIO.Linterna = 0;
        INICIO.Pilas = 0;
        INICIO.LinternaBateria = 0;
        INICIO.Palo = 0;
        INICIO.Garrafa = 0;
        INICIO.GarrafaF = 0;
        INICIO.GarrafaTrapo = 0;
        INICIO.Jeringa = 0;
        INICIO.Carne = 0;
        INICIO.Mechero = 0;
        INICIO.Stress = 4;
        INICIO.Book = 0;
        INICIO.Perro = 0;
        INICIO.Medicina3 = 0;
        INICIO.Pala = 0;
        INICIO.Medicina4 = 0;
        INICIO.Tijeras = 0;
        FirstPersonControl.INs = false;
        INICIO.Habla = false;
        INICIO.Habla2 = false;
        INICIO.BookFantasma = false;
        INICIO.Phone = false;


        // Clears INICIO.INTER indexes 0 to 98, 99 entries in all. The array must hold at least 99
        // entries, or this loop throws.
        for (int ss = 0; ss < 99; ss++)
            INICIO.INTER[ss] = 0;

        
        // START is raised before the load begins. The asynchronous load of scene "1" is kept in
        // INICIO.async.
        INICIO.START = true;
        INICIO.async = Application.LoadLevelAsync("1");

    }

    public IEnumerator Carga2()
    {

        // Waits the same one second as a new game, then only sets Cargar. No progress is reset,
        // and Update ignores touches from then on while Cargar stays true.
        yield return new WaitForSeconds(1);

        

        INICIO.Cargar = true;

        
        

    }

    

    public void Genera()
    {
         // Clones Objetivo at this component's world position with rot. The copy has no parent,
         // and the returned reference is discarded.
         Instantiate(Objetivo,
                   gameObject.transform.position,
                    rot);
        
    }

    
}
