/*
 * Tests of the inventory screen, each run on a fresh game built by Juego's constructor and opened
 * by this constructor before any command. Each test sends command strings through Hacer: touch
 * phases, tags, slot contacts, taps and waits. It then checks the INICIO statics, scene
 * transforms, the "Texto" label or the captured console. Together they cover item names, dragging,
 * the four slots, Mix combinations, the Error3 lock and the delete confirmation.
 */
using UnityEngine;
using Xunit;

public class InventarioTests : Juego
{
   /// <summary>
   /// Re-read on every access, so each assertion sees the label as it stands after the latest
   /// command.
   /// </summary>
   string Etiqueta => Escena.Objeto("Texto").GetComponent<TextMesh>().text;

   public InventarioTests()
   {
      // Runs after the base constructor has zeroed the statics and mounted the scene; without it
      // the inventory would start closed.
      INICIO.BtnInvet = true;
   }

   [Fact]
   public void TouchAnItem_ShowsItsNameInTheChosenLanguage()
   {
      // Idioma is false after the reset, so the first name comes out in English.
      Hacer("began Llave4");
      Assert.Equal("Golden key", Etiqueta);
      INICIO.Idioma = true;
      Hacer("began Llave4");
      Assert.Equal("Llave dorada", Etiqueta);
      // Bandeja has no item name, so touching it leaves the label empty.
      Hacer("began Bandeja");
      Assert.Equal("", Etiqueta);
   }

   [Fact]
   public void Drag_FollowsTheFingerAndFillsTheSlots()
   {
      // The tray sits at (40, 30, 12); dragging Llave3 over it is expected to take the tray's x
      // and y but a z of 10.
      Hacer("tag Llave3 Objeto", "tag Bandeja Bandeja", "place Bandeja 40 30 12", "began Llave3", "moved Bandeja");
      Vector3 sitio = Escena.Objeto("Llave3").transform.position;
      Assert.Equal((40f, 30f, 10f), (sitio.x, sitio.y, sitio.z));
      // A raw moved touch at a point with nothing under it must not print an exception.
      Engine.Frame(new Touch { position = new Vector2(-50, -50), phase = TouchPhase.Moved });
      Assert.DoesNotContain("Exception", Visto);
      // Pilas and Linterna are not tagged Objeto yet, so only Llave3 fills its slot and Suma1
      // stays empty.
      Hacer("contact Llave3 Equipo1", "contact Pilas Suma1", "contact Linterna Suma2");
      Assert.Null(INICIO.Suma1);
      Hacer("tag Pilas Objeto", "contact Pilas Suma1", "tag Linterna Objeto", "contact Linterna Suma2", "contact Llave3 Eliminar");
      Assert.Equal("Llave3", INICIO.Equipo1.name);
      Assert.Equal("Pilas", INICIO.Suma1.name);
      Assert.Equal("Linterna", INICIO.Suma2.name);
      Assert.True(INICIO.Eliminar);
      // Pilas was never in Equipo1, so only Llave3 leaving that slot clears it.
      Hacer("part Pilas Equipo1", "part Llave3 Equipo1", "part Llave3 Eliminar");
      Assert.Null(INICIO.Equipo1);
      Assert.False(INICIO.Eliminar);
   }

   [Fact]
   public void Mix_CombinesTheRightPairs()
   {
      // The animator is put in state 1 so the test can see Mix reset it to 0 after 0.3 seconds.
      Escena.Objeto("Mix").GetComponent<Animator>().SetInteger("Estados", 1);
      // Linterna goes in Suma1 and Pilas in Suma2; the result is battery 1 and Energy 10, and the
      // slots empty.
      Hacer("tag Pilas Objeto", "tag Linterna Objeto", "contact Linterna Suma1", "contact Pilas Suma2", "tap Mix");
      Assert.Equal(1, INICIO.LinternaBateria);
      Assert.Equal(10, INICIO.Energy);
      Assert.Null(INICIO.Suma1);
      Hacer("wait 0.3");
      Assert.Equal(0, Escena.Objeto("Mix").GetComponent<Animator>().GetInteger("Estados"));
      Hacer("tag Carne Objeto", "tag JeringaV Objeto", "contact Carne Suma1", "contact JeringaV Suma2", "tap Mix");
      Assert.Equal((2, 1), (INICIO.Carne, INICIO.Jeringa));
      Hacer("tag Alcohol Objeto", "tag Jeringa Objeto", "contact Jeringa Suma1", "contact Alcohol Suma2", "tap Mix");
      Assert.Equal(2, INICIO.Jeringa);
      Hacer("tag GarrafaF Objeto", "tag Trapo Objeto", "contact Trapo Suma1", "contact GarrafaF Suma2", "tap Mix");
      Assert.Equal(1, INICIO.GarrafaTrapo);
      Assert.False(INICIO.Error3);
   }

   [Fact]
   public void Mix_WithOneSlotDoesNothing_WithAWrongPairRaisesError3ThatBlocksDragAndClose()
   {
      // With only Suma1 filled, Mix changes nothing and raises no error.
      Hacer("tag Pilas Objeto", "tag Trapo Objeto", "contact Pilas Suma1", "tap Mix");
      Assert.False(INICIO.Error3);
      Assert.Equal(0, INICIO.LinternaBateria);
      Hacer("contact Trapo Suma2", "tap Mix");
      Assert.True(INICIO.Error3);
      Vector3 antes = Escena.Objeto("Trapo").transform.position;
      // While Error3 is up, dragging Trapo must not move it and BotonInventario must not close the
      // inventory.
      Hacer("tag Bandeja Bandeja", "began Trapo", "moved Bandeja", "ended Bandeja", "tap BotonInventario");
      Assert.Equal(antes, Escena.Objeto("Trapo").transform.position);
      Assert.True(INICIO.BtnInvet);
      Hacer("tap OK");
      Assert.False(INICIO.Error3);
   }

   [Fact]
   public void Delete_OkEmptiesTheItemInTheBin_KoPutsItBack()
   {
      INICIO.Palo = 1;
      INICIO.Garrafa = 1;
      // Releasing Palo over Eliminar asks for confirmation through Seguro instead of deleting at
      // once.
      Hacer("tag Palo Objeto", "began Palo", "contact Palo Eliminar", "ended Palo");
      Assert.True(INICIO.Seguro);
      Hacer("tap OK");
      Assert.Equal(0, INICIO.Palo);
      Assert.False(INICIO.Eliminar);
      // KO keeps the count at 1 and leaves the jerrycan at KO's x and y.
      Hacer("tag Garrafa Objeto", "began Garrafa", "contact Garrafa Eliminar", "ended Garrafa", "tap KO");
      Assert.Equal(1, INICIO.Garrafa);
      Assert.False(INICIO.Seguro);
      Vector3 ko = Escena.Objeto("KO").transform.position, garrafa = Escena.Objeto("Garrafa").transform.position;
      Assert.Equal((ko.x, ko.y), (garrafa.x, garrafa.y));
   }

   [Fact]
   public void BotonInventario_Closes_TheTrayClearsTheSelection()
   {
      Vector3 antes = Escena.Objeto("Llave1").transform.position;
      // Releasing Llave1 clears the selection, so a later drag on the tray leaves the key where it
      // was.
      Hacer("tag Llave1 Objeto", "tag Bandeja Bandeja", "began Llave1", "ended Llave1", "began Bandeja", "moved Bandeja");
      Assert.Equal(antes, Escena.Objeto("Llave1").transform.position);
      Hacer("tap BotonInventario");
      Assert.False(INICIO.BtnInvet);
   }
}
