// Sustituto de movPed.exe: el programa de costeo no está en este repositorio. Se conecta con el
// BDConection.ini de CosteoDePedimentos (a su lado) y registra el pedimento como procesado.
// Uso: movPed.exe <idPedimento> <idDocumentos,...> <yyyyMMdd>
using System;
using System.Data.SqlClient;

namespace CosteoDePedimentos
{
    static class movPed
    {
        static int Main(string[] args)
        {
            SqlConnection conexion = new clsFuncionesConexionSQL().doConexionSQL("");
            if (conexion == null) return 1;
            SqlCommand comando = new SqlCommand("UPDATE Pedimento SET Procesado = 1 WHERE idPedimento = @id", conexion);
            comando.Parameters.AddWithValue("@id", int.Parse(args[0]));
            int filas = comando.ExecuteNonQuery();
            conexion.Close();
            Console.WriteLine("Pedimento " + args[0] + " (" + args[1] + ", " + args[2] + "): " + filas + " procesado.");
            return filas == 1 ? 0 : 1;
        }
    }
}
