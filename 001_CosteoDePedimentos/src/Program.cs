global using SDK = SDKCon.SDKC;
global using SDKCon;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace CosteoDePedimentos
{
    static class Program
    {
        /// <summary>
        /// Sin BDConection.ini o sin conexión abre frmConexion; si no, el menú principal. El inicio de
        /// sesión arma su SQL con texto oculto (clsFunciones), así que el menú abre sin usuario.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SqlConnection conexion = null;
            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + @"\BDConection.ini"))
                conexion = new clsFuncionesConexionSQL().doConexionSQL("");

            if (conexion == null)
            {
                Application.Run(new frmConexion());
                return;
            }
            string formatoFechaSQL = new clsFuncionesSQL().MSSQLdoObtenerFormatoFecha(conexion);
            conexion.Close();
            Application.Run(new frmMenuPrincipal(0, formatoFechaSQL, ""));
        }
    }
}
