using UnityEngine;
using Xunit;

public class MenuTests : Juego
{
   [Fact]
   public void Job06_Start_ResetsTheGameAfterOneSecondAndLoadsScene1()
   {
      Conexion.NETs = true;
      INICIO.Llave1 = 1;
      INICIO.INTER[98] = 3;
      INICIO.BookFantasma = true;
      Hacer("tap Start");
      Assert.True(INICIO.FADES);
      Assert.Equal(1, INICIO.Llave1);
      Hacer("wait 1");
      Assert.Equal(0, INICIO.Llave1);
      Assert.Equal(0, INICIO.INTER[98]);
      Assert.False(INICIO.BookFantasma);
      Assert.Equal(10, INICIO.Energy);
      Assert.Equal(4, INICIO.Stress);
      Assert.True(INICIO.START);
      Assert.NotNull(INICIO.async);
      Assert.Contains("scene \"1\" loading", Visto);
   }
}
