/*
 * Builds SQL text from caller-supplied fragments (table, field list, values, WHERE clause) and
 * runs it on a SqlConnection that the caller has already opened; none of these methods open or
 * close the connection. Most errors are caught and turned into false, an empty string, 0 or an
 * empty or null DataTable, so callers test results rather than catch exceptions. The two DataTable
 * readers run the query twice: once with a reader to check for rows, then again through a
 * SqlDataAdapter to fill the table. Each method closes its reader before returning, which frees
 * the connection for the next command.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace SDKCon
{
    class clsFuncionesSQL
    {
        /// <summary>
        /// recibeContenido is pasted in unchanged, so text values must already carry their SQL
        /// quotes and be listed in the same order as recibeCampos; any execution error returns
        /// false.
        /// </summary>
        public bool MSSQLsetInsertQuery(String recibeTabla, String recibeCampos, String recibeContenido, SqlConnection recibeConexion)
        {
            String consulta = " INSERT INTO " + recibeTabla + " ( " + recibeCampos + " ) VALUES ( " + recibeContenido + " )";
            SqlCommand command = new SqlCommand(consulta, recibeConexion);
            try
            {
                // ExecuteReader is used even though nothing is read; closing the reader right away
                // is what releases the connection for later commands.
                SqlDataReader dr = command.ExecuteReader();
                dr.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// recibeCampos is the SET list, such as "Temporal=1, Nombre='abc'"; the number of affected
        /// rows is not checked, so true is also returned when the WHERE clause matches no row.
        /// </summary>
        public bool MSSQLsetUpdateQuery(String recibeTabla, String recibeCampos, String recibeWhere, SqlConnection recibeConexion)
        {
            String consulta = " UPDATE " + recibeTabla + " SET " + recibeCampos + " WHERE " + recibeWhere;
            SqlCommand command = new SqlCommand(consulta, recibeConexion);
            try
            {
                SqlDataReader dr = command.ExecuteReader();
                dr.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Only "Select " is prefixed, so recibeCampos must hold the whole rest of the statement,
        /// including any FROM or WHERE.
        /// </summary>
        public DataTable MSSQLgetSelectCamposQueryDT(String recibeCampos, SqlConnection recibeConexion)
        {
            String consulta = "Select " + recibeCampos;
            DataTable dt = new DataTable();
            SqlCommand sqlc = new SqlCommand(consulta, recibeConexion);
            SqlDataReader reader;
            try
            {
                reader = sqlc.ExecuteReader();
            }
            catch (Exception)
            {
                return dt;
            }
            try
            {
                // The first row is read only to test whether there is any result; the reader must
                // be closed before the adapter runs the same command again on the same connection.
                if (reader.Read())
                {
                    reader.Close();
                    SqlDataAdapter da = new SqlDataAdapter(sqlc);
                    da.Fill(dt);
                }
                else
                {
                    // Callers must handle two empty cases: null when the query returned no rows,
                    // and an empty table when execution failed.
                    dt = null;
                    reader.Close();
                }

                return dt;

            }
            catch (Exception)
            {
                reader.Close();
                return dt;
            }
        }

        /// <summary>
        /// WHERE is always appended, so recibeWhere cannot be blank; pass a condition such as "1=1"
        /// to select every row, otherwise the SQL is invalid and an empty table is returned.
        /// </summary>
        public DataTable MSSQLgetSelectQueryDT(String recibeTabla, String recibeCampos, String recibeWhere, SqlConnection recibeConexion)
        {
            String consulta = "Select " + recibeCampos + " from " + recibeTabla + " WHERE " + recibeWhere;
            DataTable dt = new DataTable();
            SqlCommand sqlc = new SqlCommand(consulta, recibeConexion);
            SqlDataReader reader;
            try
            {
                reader = sqlc.ExecuteReader();
            }
            catch (Exception)
            {
                return dt;
            }
            try
            {
                if (reader.Read())
                {
                    reader.Close();
                    SqlDataAdapter da = new SqlDataAdapter(sqlc);
                    da.Fill(dt);
                }
                else
                {
                    dt = null;
                    reader.Close();
                }
                return dt;
            }
            catch (Exception)
            {
                reader.Close();
                return dt;
            }
        }

        /// <summary>
        /// Returns the first column of the first row as text, or "" when there is no row, the value
        /// is NULL or reading fails; ExecuteReader sits outside the try, so errors while running
        /// the query reach the caller.
        /// </summary>
        public String MSSQLgetSelectQueryString(String recibeTabla, String recibeCampos, String recibeWhere, SqlConnection recibeConexion)
        {
            String respuesta = "";
            String consulta = "Select " + recibeCampos + " from " + recibeTabla + " WHERE " + recibeWhere;
            SqlCommand sqlc = new SqlCommand(consulta, recibeConexion);
            SqlDataReader reader;
            reader = sqlc.ExecuteReader();
            try
            {
                if (reader.Read())
                {
                    if (reader[0] != DBNull.Value)
                    {
                        respuesta += reader[0].ToString();
                    }
                }

            }
            catch (Exception)
            {
                respuesta = "";
            }

            reader.Close();
            return respuesta;
        }

        /// <summary>
        /// GetInt32 needs an int column; a bigint or decimal column throws, the error is caught and
        /// 0 is returned, so 0 can also mean "not found" or "failed".
        /// </summary>
        public int MSSQLgetSelectQueryInt(String recibeTabla, String recibeCampos, String recibeWhere, SqlConnection recibeConexion)
        {
            int respuesta = 0;
            String consulta = "Select " + recibeCampos + " from " + recibeTabla + " WHERE " + recibeWhere;
            SqlDataReader reader = null;
            try
            {
                SqlCommand sqlc = new SqlCommand(consulta, recibeConexion);
                reader = sqlc.ExecuteReader();
                if (reader.Read())
                {
                    if (reader[0] != DBNull.Value)
                    {
                        respuesta = reader.GetInt32(0);
                    }
                }
            
                reader.Close();
            }
            catch (Exception)
            {
                respuesta = 0;
                if (reader != null) reader.Close();
            }

            return respuesta;
        }

        /// <summary>
        /// Translates the stored label into a .NET format string, for example "Mes/Dia/Año" becomes
        /// "MM/dd/yyyy"; any other stored text is returned as it is.
        /// </summary>
        public String MSSQLdoObtenerFormatoFecha(SqlConnection conexion)
        {
            String respuesta = "";
            SqlCommand sqlc = new SqlCommand("SELECT TOP (1) Data FROM parametrossql WHERE Parametro='Formato de Fecha'", conexion);
            SqlDataReader reader = sqlc.ExecuteReader();
            try
            {
                if (reader.Read())
                {
                    if (reader[0] != DBNull.Value)
                    {
                        respuesta += reader[0].ToString();
                    }
                }
                if (respuesta == "Año/Mes/Dia") respuesta = "yyyy/MM/dd";
                else if (respuesta == "Mes/Dia/Año") respuesta = "MM/dd/yyyy";
                else if (respuesta == "Mes-Dia-Año") respuesta = "MM-dd-yyyy";
            }
            catch (Exception)
            {
                respuesta = "";
            }
            reader.Close();
            return respuesta;
        }

        public bool MSSQLExisteTabla(String tabla, SqlConnection conexion)
        {

            int respuesta = 0;
            // OBJECT_ID with type 'U' gives the id of a user table or NULL; ISNULL turns NULL into
            // -1, so the query returns 0 when the table exists and 1 when it does not.
            String consulta = "IF ISNULL(OBJECT_ID(@tabla,'U'),-1) <> -1 SELECT 0 ELSE SELECT 1";
            try
            {
                SqlCommand sqlc = new SqlCommand(consulta, conexion);
                // A null name is sent as "", which finds no table and so gives false.
                sqlc.Parameters.AddWithValue("@tabla", tabla ?? "");
                SqlDataReader reader;
                reader = sqlc.ExecuteReader();
                if (reader.Read())
                {
                    if (reader[0] != DBNull.Value)
                    {
                        respuesta = reader.GetInt32(0);
                    }
                }
                reader.Close();

            }
            catch (Exception)
            {
                // Any failure is treated as if the table does not exist.
                respuesta = 1;
            }
            if (respuesta == 0) return true;
            else return false;
        }

        /// <summary>
        /// CREATE TABLE fails when SABM already exists and the method then returns false, so
        /// MSSQLExisteTabla can be used to check first.
        /// </summary>
        public bool MSSQLCrearTablaSABM(SqlConnection conexion)
        {
            // The CHAR columns are fixed width, so values are read back padded with spaces; for
            // example, Nombre 'abc' comes back followed by 27 spaces.
            String consulta = "CREATE TABLE[SABM](    [Id] INT NOT NULL PRIMARY KEY IDENTITY, [IdCliente] INT NOT NULL, [Nombre] CHAR(30) NULL, [Descripcion] CHAR(100) NULL, [Usuario] CHAR(30) NULL, [Contrasena] CHAR(30) NULL, [IdCategoriaProveedor] INT NOT NULL, [Temporal] INT NULL, [Archivo] CHAR(300) NULL)";
            SqlCommand sqlc = new SqlCommand(consulta, conexion);
            try
            {
                SqlDataReader reader;
                reader = sqlc.ExecuteReader();
                reader.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }

}
