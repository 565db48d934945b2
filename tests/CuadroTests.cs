/*
 * Checks that display scripts follow shared state across engine frames: the error text, the fade
 * animator, the music, the look-at turn, the Placa panel, and the flags that block world touches.
 * Each test changes static fields or places objects, runs commands through Hacer, and reads back
 * through Escena.Objeto or the lines in Visto.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class CuadroTests : Juego
{
   [Fact]
   public void Error_ShowsTheMessage()
   {
      INICIO.error = "Need a fuse!";
      Hacer("wait 0.1");
      Assert.Equal("Need a fuse!", Escena.Objeto("Mensaje").GetComponent<TextMesh>().text);
   }

   [Fact]
   public void Fade_FollowsFades()
   {
      Animator animador = Escena.Objeto("Fundido").GetComponent<Animator>();
      Assert.Equal(1, animador.GetInteger("Estados"));
      INICIO.FADES = true;
      Hacer("wait 0.1");
      Assert.Equal(2, animador.GetInteger("Estados"));
   }

   [Fact]
   public void Musica_PlaysOnceAndSurvivesSceneLoads()
   {
      Conexion.NETs = true;
      Hacer("tap Start", "wait 1.5");
      // Over the tap's two frames and the 15 waiting frames, the music must play exactly once.
      Assert.Single(Regex.Matches(Visto, @"\[Musica\] sound played"));
      Assert.Contains("[Musica] kept across scene loads", Visto);
   }

   [Fact]
   public void LookCam_TurnsTowardVisionAboutTheVerticalOnly()
   {
      Hacer("place VISION -4 7 4", "wait 0.1");
      Quaternion q = Escena.Objeto("Mirada").transform.localRotation;
      Assert.Equal((0f, 0f), (q.x, q.z));
      // Mirada, made without a collider, sits at the origin, so VISION at x -4, z 4 lies at a yaw
      // of atan2(-4, 4) = -π/4. The height of 7 must not tilt it: x and z stay 0, and the angle is
      // read back as twice atan2(y, w), to 4 places.
      Assert.Equal(-Math.PI / 4, 2 * Math.Atan2(q.y, q.w), 4);
   }

   [Fact]
   public void Placa_ShowsDlWhileSlot18Is1()
   {
      GameObject dl = Escena.Objeto("dl");
      Assert.False(dl.activeSelf);
      INICIO.INTER[18] = 1;
      Hacer("wait 0.1");
      Assert.True(dl.activeSelf);
      INICIO.INTER[18] = 2;
      Hacer("wait 0.1");
      Assert.True(dl.activeSelf);
   }

   [Theory]
   [InlineData("Cargar")]
   [InlineData("Error")]
   [InlineData("Error2")]
   [InlineData("Error3")]
   [InlineData("RETARD")]
   [InlineData("BtnInvet")]
   public void Guards_StopTheWorldTouches(string bandera)
   {
      // The named INICIO flag is set by reflection; with it on, a began touch on phone must leave
      // Phone false.
      typeof(INICIO).GetField(bandera).SetValue(null, true);
      Hacer("began phone");
      Assert.False(INICIO.Phone);
   }
}
