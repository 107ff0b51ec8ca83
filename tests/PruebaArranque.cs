using Xunit;
namespace Pruebas
{
    public class PruebaArranque
    {
        [Fact]
        public void Servidor() => Assert.Equal(1, System.Convert.ToInt32(Ayudante.Sql("CosteoDePedimentos", "SELECT COUNT(*) FROM parametrossql WHERE Parametro = @p0", "Formato de Fecha")));
    }
}
