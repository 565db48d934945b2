/*
 * Drives the HUD, keypad, save, load, store and inventory buttons by tapping named objects. It
 * then checks INICIO's fields, INTER slots, PlayerPrefs and the lines in Visto. Several tests
 * press a button twice, once with a condition unmet and once met, to pin that condition down.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HudTests : Juego
{
   [Fact]
   public void Panels_FollowTheirFlags_OkClearsThem()
   {
      INICIO.Error = true;
      INICIO.Error2 = true;
      INICIO.RETARD = true;
      Hacer("wait 0.1");
      Assert.True(Escena.Objeto("PanelError").activeSelf);
      Assert.True(Escena.Objeto("PanelError2").activeSelf);
      Hacer("began OK");
      Assert.False(INICIO.Error || INICIO.Error2 || INICIO.RETARD);
      INICIO.RETARD = true;
      Hacer("wait 0.4");
      Assert.False(INICIO.RETARD);
      Assert.False(Escena.Objeto("PanelError").activeSelf);
   }

   [Fact]
   public void Exit_LoadsTheMenu_StoreButtonsOpenTheirPages()
   {
      Hacer("tap Exit", "tap OKd", "tap CW", "tap PG", "tap AF");
      Assert.Contains("scene \"Menu\" loading", Visto);
      foreach(string app in new[] { "app1", "app2", "app3", "app4" })
         Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.example." + app, Visto);
   }

   [Fact]
   public void OKs_AdvancesTheFirstWaitingSlot()
   {
      INICIO.INTER[22] = 1;
      INICIO.INTER[24] = 1;
      Hacer("tap OKs");
      // Slot 22 is the first of slots 21 to 24 holding 1, so only it moves to 2. Slot 24 keeps its
      // 1, and 21 and 23 stay 0.
      Assert.Equal((0, 2, 0, 1), (INICIO.INTER[21], INICIO.INTER[22], INICIO.INTER[23], INICIO.INTER[24]));
   }

   [Fact]
   public void Keypad_EachKeyItsDigit_7419CallsThrough()
   {
      Hacer("tap phone", "tap KO (6)");
      Assert.Equal("6", INICIO.nume);
      Assert.Contains("[KO (6)] sound played", Visto);
      // KOsBORRA clears the 6 before the four digits are built up in order. KOs on 7419 turns on
      // Tono and Phone; half a second later Phone is off and slot 31 is 1.
      Hacer("tap KOsBORRA", "tap KO (7)", "tap KO (4)", "tap KO (1)", "tap KO (9)", "tap KOs");
      Assert.Equal("7419", INICIO.nume);
      Assert.True(INICIO.Tono);
      Assert.True(INICIO.Phone);
      Hacer("wait 0.5");
      Assert.False(INICIO.Phone);
      Assert.Equal(1, INICIO.INTER[31]);
   }

   [Fact]
   public void Medicine_RaisesStressUpTo9()
   {
      INICIO.Medicina2 = 1;
      INICIO.Stress = 10;
      Mano("Medicina2");
      Hacer("tap Medicina2");
      Assert.Equal(1, INICIO.Medicina2);
      INICIO.Stress = 9;
      Energia.cas2 = true;
      Hacer("tap Medicina2");
      // At Stress 10 the tap changes nothing. At 9 it adds 2 to Stress, giving 11, and adds 1 to
      // Medicina2; it also empties Equipo1 and clears cas2.
      Assert.Equal((11, 2), (INICIO.Stress, INICIO.Medicina2));
      Assert.Null(INICIO.Equipo1);
      Assert.False(Energia.cas2);
   }

   [Fact]
   public void Save_AsksThenSaves_KoCancels()
   {
      INICIO.Stress = 3;
      INICIO.Llave5 = 1;
      INICIO.INTER[7] = 2;
      // KO answers the save prompt, so nothing is saved and both Seguro2 and Cont stay false.
      Hacer("tap SAVE", "tap KO");
      Assert.False(INICIO.Seguro2 || INICIO.Cont);
      Hacer("tap SAVE");
      Assert.True(INICIO.Seguro2);
      Hacer("tap OK");
      Assert.True(INICIO.Cont);
      Assert.False(INICIO.Salvar);
      // The values come back through PlayerPrefs, which shows that OK led to INICIO's save and
      // that Salvar was cleared.
      Assert.Equal((1, 3, 2), (PlayerPrefs.GetInt("Llave5"), PlayerPrefs.GetInt("Stress"), PlayerPrefs.GetInt("INTER7")));
   }

   [Fact]
   public void SavePrompt_BlocksTheOtherButtons()
   {
      INICIO.Stress = 3;
      Hacer("tap SAVE", "tap Store", "tap BAJA", "tap LOAD");
      Assert.False(INICIO.BUY || INICIO.BAJA);
      // While the prompt is open, the other buttons do nothing: no store flags are set and no
      // scene starts loading. With Stress 0, SAVE opens no prompt at all.
      Assert.DoesNotContain("loading", Visto);
      INICIO.Stress = 0;
      Hacer("tap KO", "tap SAVE");
      Assert.False(INICIO.Seguro2);
   }

   [Fact]
   public void Load_RestoresTheSavedGame()
   {
      INICIO.Stress = 3;
      INICIO.Llave3 = 1;
      INICIO.Idioma = true;
      Hacer("tap SAVE", "tap OK");
      INICIO.Llave3 = 2;
      Hacer("tap LOAD");
      Assert.Equal(1, INICIO.Llave3);
      Assert.False(INICIO.Cargar);
      Assert.Contains("scene \"1\" loading", Visto);
   }

   [Fact]
   public void StoreAndBaja()
   {
      Hacer("tap Store", "tap BAJA");
      Assert.True(INICIO.BUY && INICIO.BAJA);
      Hacer("tap ExitStore", "tap SUBE");
      Assert.False(INICIO.BUY || INICIO.BAJA);
   }

   [Fact]
   public void BotonInventario_OpensAfterATenthOfASecond()
   {
      // With Stress 0 the inventory never opens. With Stress 1 it opens one frame later, not on
      // the frame of the touch itself.
      Hacer("began BotonInventario");
      Assert.False(INICIO.BtnInvet);
      Hacer("wait 0.1");
      Assert.False(INICIO.BtnInvet);
      INICIO.Stress = 1;
      Hacer("began BotonInventario");
      Assert.False(INICIO.BtnInvet);
      Hacer("wait 0.1");
      Assert.True(INICIO.BtnInvet);
   }

   [Fact]
   public void Flashlight_OnWithEnergyOffAlways()
   {
      INICIO.LinternaBateria = 1;
      Hacer("tap LinternaBateriaIN");
      // The flashlight lights with Energy 1 but not 0, and a tap at Energy 0 turns it off again.
      Assert.False(INICIO.LinON);
      INICIO.Energy = 1;
      Hacer("tap LinternaBateriaIN");
      Assert.True(INICIO.LinON);
      INICIO.Energy = 0;
      Hacer("tap LinternaBateriaIN");
      Assert.False(INICIO.LinON);
   }

   [Fact]
   public void BookAndRustyKey()
   {
      Hacer("tap Book", "tap Llave1");
      Assert.Equal((0, 0), (INICIO.Book, INICIO.Llave1));
      INICIO.BookFantasma = true;
      INICIO.Habla = true;
      Hacer("tap Book", "tap Llave1");
      // Book and the rusty key do nothing until BookFantasma and Habla are set. Then Book goes to
      // 3, slot 31 to 4 and Llave1 to 1, and Habla gives way to Habla2.
      Assert.Equal((3, 4), (INICIO.Book, INICIO.INTER[31]));
      Assert.Equal(1, INICIO.Llave1);
      Assert.False(INICIO.Habla);
      Assert.True(INICIO.Habla2);
   }
}
