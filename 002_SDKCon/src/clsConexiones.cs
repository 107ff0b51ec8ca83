using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SDKCon
{
    class clsConexiones
    {
        clsStringCipher clsCiph = new clsStringCipher();

        /// <summary>
        /// Opens and closes a SQL Server login connection only to test the credentials; any
        /// exception gives false. With no Initial Catalog, the login's default database is used.
        /// </summary>
        public bool probarConexionMSSQL(string server, string usuario, string contrasena) //Verifica si se puede abrir la conexión
        {
            try
            {

                SqlConnection conMSSQL = new SqlConnection();
                conMSSQL.ConnectionString = "User ID=" + usuario + ";"
                                                               + "Password=" + contrasena + ";"
                                                               + "Persist Security Info=True;"
                                                               + "Connect Timeout=300;"
                                                               + "Data Source=" + server;
              
                // With Connect Timeout=300, an unreachable server can block this call for up to
                // five minutes before false is returned.
                conMSSQL.Open();
                conMSSQL.Close();
            }
            catch (Exception) //No se ha podido abrir la conexión, verificar datos de conexión
            {
                return false;
            }
            return true; //Conexión abierta correctamente, los datos de conexión son correctos
        }



        //Métodos de conexiones
        public SqlConnection doConexionMSSQL(String server, String bd, String usuario, String contrasena) //Método tipo MSSQL:
                                                                                                          //El método toma los parámetros necesarios para establecer una conexión
                                                                                                          //Regresa la conexión de un objeto Sqlconnection
                                                                                                          //     > En caso de que no se pueda abrir la conexión regresa "NULL"
        {
            // Returns an open connection that the caller owns and must close, for example with
            // closeConexionMSSQL, or null when it cannot be opened. Open waits up to 300 seconds.
            SqlConnection conMSSQL = new SqlConnection();
            String cadenaConexion = "User ID=" + usuario + ";" + "Password=" + contrasena + ";"
                                                                   + "Persist Security Info=True;"
                                                                   + "Connect Timeout=300;"
                                                                   + "Initial Catalog=" + bd + ";"
                                                                   + "Data Source=" + server;

            if (cadenaConexion.CompareTo("") != 0)
            {
                try //Caso considerado:   > Se quiere hacer una conexión
                {

                    conMSSQL.ConnectionString = cadenaConexion;
                    conMSSQL.Open();

                    return conMSSQL;
                }
                catch (Exception) //Caso posible:  > No se pudo abrir la conexión
                {
                    return null;
                }

            }
            else //Caso posible: > No se pudo obtener la cadena de conexión
            {
                return null;
            }
        }

        /// <summary>
        /// Null is accepted and ignored. Calling Close on a SqlConnection that is already closed
        /// does nothing.
        /// </summary>
        public void closeConexionMSSQL(SqlConnection conMSSQL) //Método tipo MSSQL:
                                                               //El método toma solamente la conexión y la cierra
                                                               //Este método solamente se puede aplicar a conexiones que aún no se cierran
        {
            //Cerrar la conexión en caso de existir
            if (conMSSQL != null)
                conMSSQL.Close();
        }

    }
}
