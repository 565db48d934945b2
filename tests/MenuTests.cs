/*
 * Tests of the main menu buttons on a fresh game, each driven by tap and wait commands. They check
 * the language and HD toggles (also with the inventory open), the options lock and quitting.
 * Start's delayed reset and scene load are covered, and so is Continue restoring a game saved with
 * SAVE. Conexion.NETs is set first in the tests that need a network, since Start and Continue do
 * nothing without one.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Juego
{
   [Fact]
   public void Conect_ChecksTheNetworkAgain()
   {
      // NETs is set to the opposite of the real reachability, so the assertion only passes if
      // Conect reads it again.
      bool red = Application.internetReachability != NetworkReachability.NotReachable;
      Conexion.NETs = !red;
      Hacer("tap Conect");
      Assert.True(Conexion.con);
      Assert.Equal(red, Conexion.NETs);
   }

   [Fact]
   public void Idioma_InTheMenuAndTheInventory_TextsFollowIt()
   {
      // With LinON false after the reset, picking up Palo fails, and the message shows which
      // language was last chosen.
      Hacer("tap ESP", "tap ING", "contact Player Palo", "tap PaloCoger");
      Assert.False(INICIO.Idioma);
      Assert.Equal("You can not do that in the dark!", INICIO.error);
      INICIO.BtnInvet = true;
      Hacer("tap ESP", "began Trapo");
      Assert.True(INICIO.Idioma);
      Assert.Equal("Trapo sucio", Escena.Objeto("Texto").GetComponent<TextMesh>().text);
      Hacer("tap ING", "began Trapo");
      Assert.False(INICIO.Idioma);
      Assert.Equal("Dirty cloth", Escena.Objeto("Texto").GetComponent<TextMesh>().text);
   }

   [Fact]
   public void Options_OnlyLanguageOptionsAndResolutionRespond()
   {
      Conexion.NETs = true;
      // With options open, ExitGame and Start are ignored while ESP and HDOn still respond.
      Hacer("tap OPT", "tap ExitGame", "tap Start", "tap ESP", "tap HDOn");
      Assert.True(INICIO.Opt);
      Assert.DoesNotContain("quit", Visto);
      Assert.False(INICIO.FADES);
      Assert.True(INICIO.Idioma);
      Assert.True(INICIO.HD);
      // After KOOPT closes options, ExitGame prints "quit".
      Hacer("tap KOOPT", "tap ExitGame");
      Assert.False(INICIO.Opt);
      Assert.Contains("quit", Visto);
   }

   [Fact]
   public void HD_HalvesAndRestoresTheScreen_AlsoInTheInventory()
   {
      // HDOn halves 1920x1080 to 960x540, and HDOff restores it.
      Hacer("tap HDOn");
      Assert.Equal((960, 540), (Screen.width, Screen.height));
      Assert.True(INICIO.HD);
      Hacer("tap HDOff");
      Assert.Equal((1920, 1080), (Screen.width, Screen.height));
      Assert.False(INICIO.HD);
      INICIO.BtnInvet = true;
      Hacer("tap HDOn");
      Assert.Equal((960, 540), (Screen.width, Screen.height));
      Assert.Contains("resolution 960x540 fullscreen", Visto);
   }

   [Fact]
   public void ExitGame_Quits()
   {
      Hacer("tap ExitGame");
      Assert.Contains("quit", Visto);
   }

   [Fact]
   public void Start_ResetsTheGameAfterOneSecondAndLoadsScene1()
   {
      Conexion.NETs = true;
      INICIO.Llave1 = 1;
      INICIO.Tijeras = 1;
      INICIO.INTER[98] = 3;
      INICIO.BookFantasma = true;
      // Start only begins the fade; the statics keep their values until the one second wait.
      Hacer("tap Start");
      Assert.True(INICIO.FADES);
      Assert.Equal(1, INICIO.Llave1);
      Hacer("wait 1");
      Assert.Equal(0, INICIO.Llave1);
      Assert.Equal(0, INICIO.Tijeras);
      Assert.Equal(0, INICIO.INTER[98]);
      Assert.False(INICIO.BookFantasma);
      // After the reset Energy is 10 and Stress is 4, not zero, and scene "1" starts loading.
      Assert.Equal(10, INICIO.Energy);
      Assert.Equal(4, INICIO.Stress);
      Assert.True(INICIO.START);
      Assert.NotNull(INICIO.async);
      Assert.Contains("scene \"1\" loading", Visto);
   }

   [Fact]
   public void Continue_AfterANewGame_LoadsTheSavedGameAfterOneSecond()
   {
      Conexion.NETs = true;
      INICIO.FirstLoad = true;
      INICIO.Stress = 6;
      INICIO.Llave4 = 1;
      INICIO.LinON = true;
      INICIO.INTER[40] = 3;
      INICIO.equipo = "Llave4";
      // SAVE then OK stores the state, and Start plus one second wipes it, so Llave4 drops to 0
      // before Continue.
      Hacer("tap SAVE", "tap OK", "tap Start", "wait 1");
      Assert.Equal(0, INICIO.Llave4);
      Hacer("tap Continue");
      Assert.False(INICIO.FirstLoad);
      Assert.True(INICIO.FADES);
      // Cargar is raised one second after Continue and lowered 0.1 seconds later, and by then the
      // saved values are back.
      Hacer("wait 1");
      Assert.True(INICIO.Cargar);
      Hacer("wait 0.1");
      Assert.False(INICIO.Cargar);
      Assert.Equal(6, INICIO.Stress);
      Assert.Equal(1, INICIO.Llave4);
      Assert.True(INICIO.LinON);
      Assert.Equal(3, INICIO.INTER[40]);
      Assert.Equal("Llave4", INICIO.equipo);
   }

   [Fact]
   public void NoNetwork_StartAndContinueDoNothing_ExitStillWorks()
   {
      Conexion.NETs = false;
      // Without a network neither Start nor Continue fades or starts the game, but ExitGame still
      // quits.
      Hacer("tap Start", "tap Continue", "wait 1");
      Assert.False(INICIO.FADES);
      Assert.False(INICIO.START);
      Hacer("tap ExitGame");
      Assert.Contains("quit", Visto);
   }
}
