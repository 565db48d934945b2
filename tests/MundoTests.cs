/*
 * Tests of the world interactions on a fresh game. Each puts the player against an object with
 * contact commands and fills the hand slot through Mano, then taps the object's button. Results
 * are read from the INICIO counters and INTER flags, the error messages and the spawn and destroy
 * lines in the console. The light (LinON) decides whether some pickups and fixtures work.
 */
using UnityEngine;
using Xunit;

public class MundoTests : Juego
{
   [Fact]
   public void Phone_AllowsDialling()
   {
      Hacer("tap phone");
      Assert.True(INICIO.Phone);
   }

   [Fact]
   public void Farmer_TalksAndTakesTheBible()
   {
      Hacer("tap Farmer");
      Assert.True(INICIO.Habla);
      // Holding the Book is not enough: INTER[31] stays 0 until BookFantasma is true. Then it
      // becomes 4, Book becomes 3 and the hand empties.
      Mano("Book");
      Hacer("tap Farmer (1)");
      Assert.Equal(0, INICIO.INTER[31]);
      INICIO.BookFantasma = true;
      Hacer("tap Farmer (1)");
      Assert.Equal(4, INICIO.INTER[31]);
      Assert.Equal(3, INICIO.Book);
      Assert.Null(INICIO.Equipo1);
   }

   [Fact]
   public void PickUp_SpawnsTheEffectTakesTheItemAndDestroysIt()
   {
      // Tijeras is taken with LinON still false; the effect spawns, the object is destroyed and
      // COLISION is cleared.
      Hacer("contact Player Tijeras", "tap TijerasCoger");
      Assert.Equal(1, INICIO.Tijeras);
      Assert.Contains("[Objetivo] spawned", Visto);
      Assert.Contains("[Tijeras] destroyed", Visto);
      Assert.True(FirstPersonControl.COLISION == null);
      INICIO.LinON = true;
      Hacer("contact Player Llave3", "tap Llave3Coger");
      Assert.Equal(1, INICIO.Llave3);
   }

   [Fact]
   public void PickUpInTheDark_ShowsTheMessageInTheChosenLanguageAndTakesNothing()
   {
      // In the dark Palo stays in the world and remains the current collision, so it can be
      // retried after OK.
      Hacer("contact Player Palo", "tap PaloCoger");
      Assert.Equal("You can not do that in the dark!", INICIO.error);
      Assert.True(INICIO.Error);
      Assert.Equal(0, INICIO.Palo);
      Assert.Equal("Palo", FirstPersonControl.COLISION.name);
      INICIO.Idioma = true;
      // OK closes the message first; the retry then shows it in Spanish.
      Hacer("tap OK", "tap PaloCoger");
      Assert.Equal("No puede hacer eso a oscuras!", INICIO.error);
   }

   [Fact]
   public void FuseCoge_AtAnotherItem_TakesNothing()
   {
      // Tapping FuseCoge while touching Trapo takes and destroys nothing.
      Hacer("contact Player Trapo", "tap FuseCoge");
      Assert.Equal(0, INICIO.Fuse);
      Assert.DoesNotContain("destroyed", Visto);
      Hacer("contact Player Fuse", "tap FuseCoge");
      Assert.Equal(1, INICIO.Fuse);
      Assert.Contains("[Fuse] destroyed", Visto);
   }

   [Fact]
   public void UseTheItemInHand()
   {
      INICIO.LinON = true;
      Hacer("tag Caja NoFuse", "contact Player Caja", "tap Caja");
      Assert.Equal("Need a fuse!", INICIO.error);
      Mano("Pala");
      // Pala in hand at Tumba sets INTER[32] to 1.
      Hacer("tap OK", "tap Tumba");
      Assert.Equal(1, INICIO.INTER[32]);
      Mano("CarneV");
      // Meat at the dog's plate moves Carne to 3 and sets INTER[23].
      Hacer("contact Player PerroLuz", "tap PlatoCarne");
      Assert.Equal(3, INICIO.Carne);
      Assert.Equal(1, INICIO.INTER[23]);
      Mano("GarrafaTrapo");
      // Counters step on as the item is used: the trapo jerrycan goes 2 at the fire and 3 with the
      // lighter.
      Hacer("contact Player Fire", "tap FireOn");
      Assert.Equal(2, INICIO.GarrafaTrapo);
      Assert.Null(INICIO.Equipo1);
      Mano("Mechero");
      Hacer("tap GarrafaMecha");
      Assert.Equal(3, INICIO.GarrafaTrapo);
      Mano("Garrafa");
      // The jerrycan at the propane gives Garrafa 2 and GarrafaF 1, destroys Propano and empties
      // the hand.
      Hacer("contact Player Propano", "tap PropanoCoger");
      Assert.Equal(2, INICIO.Garrafa);
      Assert.Equal(1, INICIO.GarrafaF);
      Assert.Contains("[Propano] destroyed", Visto);
      Assert.Null(INICIO.Equipo1);
   }

   [Fact]
   public void EmptyOrWrongHand_AsksForTheShovelAndTheJerrycan()
   {
      INICIO.LinON = true;
      Hacer("contact Player Lapida", "tap Tumba");
      Assert.Equal("Need a shovel!", INICIO.error);
      Assert.Equal(0, INICIO.INTER[32]);
      Hacer("tap OK", "contact Player Propano", "tap PropanoCoger");
      Assert.Equal("You need a jerrycan!", INICIO.error);
      Mano("Pala");
      // The message is cleared by hand so the next assertion proves it is set again with the
      // shovel in hand.
      INICIO.error = "";
      Hacer("tap OK", "tap PropanoCoger");
      Assert.Equal("You need a jerrycan!", INICIO.error);
      Assert.Equal(0, INICIO.Garrafa);
   }

   [Fact]
   public void Lift_NeedsTheFittedFuse()
   {
      // With Fuse at 0 the lift raises Error2 and does not fade; at 2 it fades and spawns the
      // effect.
      Hacer("tag Ascensor AscensorOK", "contact Player Ascensor", "tap BotonAscensor");
      Assert.True(INICIO.Error2);
      Assert.False(INICIO.FADES);
      Hacer("tap OK");
      INICIO.Fuse = 2;
      Hacer("tap BotonAscensor");
      Assert.True(INICIO.FADES);
      Assert.Contains("[Objetivo] spawned", Visto);
   }

   [Fact]
   public void RoomFixtures()
   {
      INICIO.LinON = true;
      // The INTER flag checked for each fixture matches the number given to "fixture", for example
      // Caja 7 and INTER[7].
      Hacer("fixture Sala 5", "contact Player Sala");
      Mano("Placa");
      Hacer("tap SuletaPlaca");
      Assert.Equal(2, INICIO.Placa);
      Assert.Equal(1, INICIO.INTER[18]);
      Mano("Tijeras");
      Hacer("tap Cuerda");
      Assert.Equal(1, INICIO.INTER[28]);
      Mano("Llave2");
      // The locked knob uses Llave2 (count 2), sets INTER[5] and retags itself "Abierto".
      Hacer("tag Picaporte2 Cerrado", "tap Picaporte2");
      Assert.Equal(2, INICIO.Llave2);
      Assert.Equal(1, INICIO.INTER[5]);
      Assert.Equal("Abierto", Escena.Objeto("Picaporte2").tag);
      Assert.False(INICIO.GeneCand);
      Hacer("tag Picaporte3 Cerrado", "tap Picaporte3", "tag Reja Boqueado", "tap Reja");
      Assert.True(INICIO.GeneCand);
      Assert.True(INICIO.GeneCand2);
      Hacer("fixture Puerta 6", "tag Puerta OpenDoor", "contact Player Puerta", "tap Picaporte");
      Assert.Equal(1, INICIO.INTER[6]);
      // A second tap on the OpenDoor knob toggles INTER[6] back to 0.
      Hacer("tap Picaporte");
      Assert.Equal(0, INICIO.INTER[6]);
      Mano("Fuse");
      Hacer("fixture Caja 7", "tag Caja Ascensor", "contact Player Caja", "tap Picaporte");
      Assert.Equal(2, INICIO.Fuse);
      Assert.Equal(1, INICIO.INTER[7]);
      // Palo must be 1 so the cell door can raise it to 2 and the box to 3.
      INICIO.Palo = 1;
      Mano("Palo");
      Hacer("fixture Celda 8", "tag Celda PuertasPrision", "contact Player Celda", "tap Picaporte");
      Assert.Equal(2, INICIO.Palo);
      Hacer("fixture CajaPalo 9", "contact Player CajaPalo", "tap Picaporte");
      Assert.Equal(3, INICIO.Palo);
      Assert.Equal(1, INICIO.INTER[9]);
   }

   [Fact]
   public void FixtureInTheDark_ShowsTheMessageAndFitsNothing()
   {
      // LinON is false here, so fitting the fuse shows the dark message and leaves Fuse and
      // INTER[7] at 0.
      Mano("Fuse");
      Hacer("fixture Caja 7", "tag Caja Ascensor", "contact Player Caja", "tap Picaporte");
      Assert.Equal("You can not do that in the dark!", INICIO.error);
      Assert.Equal(0, INICIO.INTER[7]);
      Assert.Equal(0, INICIO.Fuse);
   }
}
