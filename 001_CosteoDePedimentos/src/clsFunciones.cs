/*
 * Runs database commands for the Windows Forms app against an open SqlConnection that the caller
 * passes in. Most methods build their command text by joining fragments from the miderel helpers
 * with the caller's table, field and condition strings, run it with ExecuteReader, and close the
 * reader on the normal path, so the same connection can serve the next call. Read methods turn the
 * result into one of these: a string split by the separator from miderelCero.ClaseCero('C'), a
 * number, a flag, a DataTable, or an id chosen in a modal dialog. Write methods either show an
 * exception in a message box or let it reach the caller. The class keeps no state, so the only
 * shared context is the connection argument.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using CosteoDePedimentos.Clases;

namespace CosteoDePedimentos
{
    /// <summary>
    /// Has no fields. Every method needs an already open connection, because ExecuteReader requires
    /// one.
    /// </summary>
    class clsFunciones
    {

        /// <summary>
        /// Runs the caller's command text exactly as given. Returns true once the reader has opened
        /// and closed. After any exception it returns false and shows an error box holding the
        /// exception text and the command that failed.
        /// </summary>
        public bool crearBase(string query, SqlConnection recibeConexion)
        {
            SqlCommand ComandoSQL = new SqlCommand(query, recibeConexion);
            try
            {                
                SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
                lectorSQL.Close();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(miderelDos.ClaseCero('ñ') + e + miderelCuatro.ClaseCero('f') + query, 
                    CClassesInstances.Instance.TituloError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the integer in the first column of the first row, or 0 when there is no row or
        /// that value is NULL. For example, a result of 41 gives 41 and a NULL gives 0. Nothing is
        /// caught, so command errors reach the caller.
        /// </summary>
        public int doObtenerMaximo(string tabla, string campoID, SqlConnection conexion)
        {
            string sentencia = miderelCinco.ClaseUno('E') + campoID + miderelTres.ClaseCero('_') + tabla;
            int maximo = 0;

            SqlCommand obtenerMaximo = new SqlCommand(sentencia, conexion);
            SqlDataReader lectorMaximo = obtenerMaximo.ExecuteReader();
            if (lectorMaximo.Read())
            {
                // The DBNull test must come before GetInt32, because GetInt32 throws on a NULL
                // value.
                if (lectorMaximo[0] != DBNull.Value)
                    maximo = lectorMaximo.GetInt32(0);
                else
                    maximo = 0;
            }
            else 
                maximo = 0;

            lectorMaximo.Close();
            return maximo;
        }

        /*
         * ---------------------------VALIDA USUARIO-----------------------------------
         */
        public int doObtenerUsuario(String usuario, String password, SqlConnection conexion)
        {
            // The user name and password go straight into the command text between fixed
            // fragments. The result is the first column of the first row, so 0 means no row came
            // back.
            string sentencia = miderelCuatro.ClaseCero('e') + usuario + miderelSeis.ClaseDos('c') + password + miderelTres.ClaseDos('2');
            int id = 0;

            SqlCommand obtenerUsuario = new SqlCommand(sentencia, conexion);
            SqlDataReader lectorUsuario = obtenerUsuario.ExecuteReader();
            // There is no DBNull check here, so a NULL in that column makes GetInt32 throw.
            if (lectorUsuario.Read())
                id = lectorUsuario.GetInt32(0);
            else
                id = 0;

            lectorUsuario.Close();
            return id;
        }

        /*
        * ---------------------------OBTIENE PERMISOS DE USUARIO-----------------------------------
        */
        public String doObtenerPermisos(int idUsuario, SqlConnection conexion)
        {
            // The id is appended as its decimal text. The first column of the first row comes back
            // as a string, or an empty string when there is no row.
            string sentencia = miderelDos.ClaseUno('≥') + idUsuario.ToString();
            string permiso = "";

            SqlCommand obtenerPermiso = new SqlCommand(sentencia, conexion);
            SqlDataReader lectorPermiso = obtenerPermiso.ExecuteReader();
            if (lectorPermiso.Read())
                permiso = lectorPermiso.GetString(0);
            else
                permiso = "";

            lectorPermiso.Close();
            return permiso;
        }

        public void setInsertQuery(string recibeTabla, string recibeCampos, string recibeContenido, SqlConnection recibeConexion)
        {
            // Joins table, field list and content list in that order, with fragments between them.
            // The field and content strings are inserted verbatim, so the caller must pass them
            // already formatted.
            string comando = miderelSeis.ClaseTres('m') + recibeTabla + miderelCuatro.ClaseTres('a') +
                recibeCampos + miderelUno.ClaseDos('m') + recibeContenido + miderelCuatro.ClaseCero('D');
            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            
            try
            {
                SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
                lectorSQL.Close();
            }
            catch (Exception e)
            {
                // Failures are shown with the full exception text and then swallowed. The method
                // returns normally, so the caller cannot tell a failed command from one that
                // succeeded.
                MessageBox.Show(e.ToString());
            }
        }

        public void setDeleteQuery(string recibeTabla, string recibeWhere, SqlConnection recibeConexion)
        {
            // Unlike setInsertQuery and setUpdateQuery there is no try block here, so an exception
            // from ExecuteReader reaches the caller.
            string comando = miderelTres.ClaseDos('≠') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;
            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
            lectorSQL.Close();
        }

        public void setUpdateQuery(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            // Joins table, field text and condition in that order. The fragment from
            // miderelDos.ClaseDos('∆') comes before the condition here and in every getSelectQuery
            // method.
            string comando = miderelUno.ClaseDos('ß') + recibeTabla + miderelTres.ClaseCero('∑') + recibeCampos + miderelDos.ClaseDos('∆') + recibeWhere;
            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            try {
                SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
                lectorSQL.Close();
            }
            catch(Exception e) {
                MessageBox.Show(e.ToString());
            }
            
        }

        //SELECT DE BUSQUEDA DE ALGO Y DESPUES MANDA LLAMAR EL FORM
        public int getSelectQueryBusqueda(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            // Every getSelectQuery method builds its command as fields, fragment, table, fragment,
            // condition. In this method the first ExecuteReader only tests whether any row exists.
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;
            int idObtenido = 0;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
          
            if (lectorSQL.Read())
            {
                // The reader must close before the adapter runs the same command again on the same
                // connection, since a connection normally allows only one open reader. Fill runs
                // the command a second time and loads every row.
                lectorSQL.Close();
                SqlDataAdapter da = new SqlDataAdapter(ComandoSQL);
                DataTable dt = new DataTable();
                da.Fill(dt);
                // frmResultadoConsulta is shown modally with the rows and the table name. The
                // value from getIdBusqueda after the dialog closes becomes the result, and the
                // form is disposed right after that.
                frmResultadoConsulta consulta = new frmResultadoConsulta(0); 
                consulta.setActualziarGrid(dt, recibeTabla);
                consulta.ShowDialog();
                idObtenido = consulta.getIdBusqueda();
                consulta.Dispose();
            }
            else
            {
                lectorSQL.Close();
                // When there are no rows, an exclamation box is shown and the method returns 0.
                System.Windows.Forms.MessageBox.Show(miderelSeis.ClaseDos('z'), miderelNueve.ClaseCero('t'),
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return idObtenido;

        }

        /// <summary>
        /// Follows the same test-then-fill steps as getSelectQueryBusqueda but returns the table
        /// instead of showing it. When no row matches it returns null, not an empty table, so
        /// callers must check for null.
        /// </summary>
        public DataTable getSelectQueryBusquedaGrid(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();

            DataTable dt = new DataTable();
            if (lectorSQL.Read())
            {
                lectorSQL.Close();
                SqlDataAdapter da = new SqlDataAdapter(ComandoSQL);               
                da.Fill(dt);                                                
            }
            else
            {
                lectorSQL.Close();
                dt = null;
            }
            return dt;

        }

        /// <summary>
        /// The command runs once here and its reader closes without being read. The returned
        /// adapter holds the same command and connection, so nothing loads until the caller fills
        /// it, and that runs the command again.
        /// </summary>
        public SqlDataAdapter getSelectQueryFacturasDisponibles(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();

            SqlDataAdapter da = new SqlDataAdapter(ComandoSQL);
            lectorSQL.Close();
            return da;
        }

        public string getSelectQueryUsuario(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
            string getQuery = "";

            // Only the first row is used. Five columns, read as int, string, string, string and
            // int, each get the separator in front, so the result starts with a separator. With
            // separator S, the values 7, a, b, c, 2 give S7SaSbScS2. No row gives an empty string.
            if (lectorSQL.Read())
            {
                // A NULL in any of these columns makes its typed getter throw, and nothing here
                // catches it.
                getQuery = miderelCero.ClaseCero('C') + lectorSQL.GetInt32(0).ToString() + miderelCero.ClaseCero('C') +
                lectorSQL.GetString(1) + miderelCero.ClaseCero('C') + lectorSQL.GetString(2) + miderelCero.ClaseCero('C') +
                lectorSQL.GetString(3) + miderelCero.ClaseCero('C') + lectorSQL.GetInt32(4).ToString();
            }
            lectorSQL.Close();
            return getQuery;

        }

        public string getSelectQueryFactura(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
            string getQuery = "";
            // Only the reading step is guarded. If any getter throws, the whole assignment is
            // dropped, the message is shown and an empty string is returned. The reader still
            // closes, because Close comes after the catch.
            try
            {
                if (lectorSQL.Read())
                {
                    // Reads eight columns in order: int, string, decimal, date-time, string,
                    // double, double, string. Numbers and the date are formatted in the current
                    // culture.
                    getQuery = miderelCero.ClaseCero('C') + lectorSQL.GetInt32(0).ToString() 
                        + miderelCero.ClaseCero('C') + lectorSQL.GetString(1)
                        + miderelCero.ClaseCero('C') + lectorSQL.GetDecimal(2).ToString()
                        + miderelCero.ClaseCero('C') + lectorSQL.GetDateTime(3).ToString()
                        + miderelCero.ClaseCero('C') + lectorSQL.GetString(4)
                        + miderelCero.ClaseCero('C') + lectorSQL.GetDouble(5).ToString()
                        + miderelCero.ClaseCero('C') + lectorSQL.GetDouble(6).ToString()
                        + miderelCero.ClaseCero('C') + lectorSQL.GetString(7);
                }
            }
            catch(Exception e)
            {                
                MessageBox.Show(e.Message);
            }
            lectorSQL.Close();
            return getQuery;
        }

        public string getSelectQueryPedimentos(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
            string getQuery = "";

            if (lectorSQL.Read())
            {
                // Packs nineteen columns: 0 int, 1 string, 2 date-time, 3 to 11 double, 12 int, 13
                // to 15 double, 16 boolean (written as True or False), 17 date-time, 18 string.
                // Splitting on the separator gives an empty first piece and then these values, so
                // every index moves up by one.
                getQuery = miderelCero.ClaseCero('C') + lectorSQL.GetInt32(0).ToString() + miderelCero.ClaseCero('C') + lectorSQL.GetString(1)
                    + miderelCero.ClaseCero('C') + lectorSQL.GetDateTime(2).ToString() + miderelCero.ClaseCero('C') + lectorSQL.GetDouble(3).ToString()
                    + miderelCero.ClaseCero('C') + lectorSQL.GetDouble(4).ToString() + miderelCero.ClaseCero('C') + lectorSQL.GetDouble(5).ToString()
                    + miderelCero.ClaseCero('C') + lectorSQL.GetDouble(6).ToString() + miderelCero.ClaseCero('C') + lectorSQL.GetDouble(7).ToString()
                    + miderelCero.ClaseCero('C') + lectorSQL.GetDouble(8).ToString() + miderelCero.ClaseCero('C') +lectorSQL.GetDouble(9).ToString()
                    + miderelCero.ClaseCero('C') + lectorSQL.GetDouble(10).ToString() + miderelCero.ClaseCero('C') + lectorSQL.GetDouble(11).ToString() + 
                    miderelCero.ClaseCero('C') + lectorSQL.GetInt32(12).ToString() + miderelCero.ClaseCero('C') + lectorSQL.GetDouble(13).ToString() +
                    miderelCero.ClaseCero('C') + lectorSQL.GetDouble(14).ToString() + miderelCero.ClaseCero('C') + lectorSQL.GetDouble(15).ToString()  + 
                    miderelCero.ClaseCero('C') + lectorSQL.GetBoolean(16).ToString() + miderelCero.ClaseCero('C') + lectorSQL.GetDateTime(17).ToString()
                    + miderelCero.ClaseCero('C') + lectorSQL.GetString(18);
            }
            lectorSQL.Close();
            return getQuery;

        }

        public DataTable getSelectQueryFacturasAsignadas(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();

            // Unlike getSelectQueryBusquedaGrid, this returns an empty DataTable rather than null
            // when nothing matches.
            DataTable dt = new DataTable();
            if (lectorSQL.Read())
            {
                lectorSQL.Close();
                SqlDataAdapter da = new SqlDataAdapter(ComandoSQL);
                da.Fill(dt);                
            }
            // When a row was found the reader is already closed and this second Close has no
            // effect. When no row was found, this is the only close.
            lectorSQL.Close();
            return dt;

        }

        public string getSelectQueryDescripcion(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);  
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
            string getQuery = "";
            while (lectorSQL.Read())
            {
                // Each row's first column is added with a separator after it. Rows x and y give
                // xSyS, ending in a separator, and no rows give an empty string.
                getQuery = getQuery + lectorSQL.GetString(0) + miderelCero.ClaseCero('C');
            }
                
            lectorSQL.Close();
            return getQuery;

        }

        public string getSelectQueryString(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
            string getQuery = "";
            while (lectorSQL.Read())
            {
                // Rows are joined with no separator, so rows ab and c give abc. getFormatoFechaSQL
                // uses this method to read a single value.
                getQuery = getQuery + lectorSQL.GetString(0);
            }
            lectorSQL.Close();
            return getQuery;

        }

        public int getSelectQueryId(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);           
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
            int id = 0;
            if (lectorSQL.Read())
            {
                // A NULL in the first column gives 0, the same result as no row.
                if (lectorSQL[0] != DBNull.Value)                
                    id = lectorSQL.GetInt32(0);
            }
            lectorSQL.Close();
            return id;

        }

        public int getSelectQueryInt(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;
            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
            int id = 0;
            if (lectorSQL.Read())
            {
                // Going through text gives back the same integer. Unlike getSelectQueryId there is
                // no DBNull check, so a NULL makes GetInt32 throw.
                id = int.Parse(lectorSQL.GetInt32(0).ToString());
            }
            lectorSQL.Close();
            return id;

        }

        public float getSelectQueryFloat(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
            float id = 0;
            if (lectorSQL.Read())
            {
                // The double is formatted and parsed back as a float in the current culture. For
                // example, 12.5 becomes the text 12.5 and then 12.5f, and digits beyond float
                // precision are rounded away.
                id = float.Parse(lectorSQL.GetDouble(0).ToString());
            }
            lectorSQL.Close();
            return id;

        }

        public string getSelectQueryImpuesto(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
            string getQuery = "";

            if (lectorSQL.Read())
            {
                // Packs four columns from the first row, int, string, double and boolean, each
                // with the separator in front. The boolean is written as True or False.
                getQuery = miderelCero.ClaseCero('C') + lectorSQL.GetInt32(0).ToString() + miderelCero.ClaseCero('C') + lectorSQL.GetString(1)
                    + miderelCero.ClaseCero('C') + lectorSQL.GetDouble(2).ToString() + miderelCero.ClaseCero('C') + lectorSQL.GetBoolean(3).ToString();
            }
            lectorSQL.Close();
            return getQuery;
        }

        public void setTruncateQuery(string recibeTabla, SqlConnection recibeConexion)
        {
            // Only the table name follows a fixed fragment. Errors are shown and swallowed, as in
            // setInsertQuery.
            string comando = miderelCuatro.ClaseCero('3') + recibeTabla;
            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            try {
                SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
                lectorSQL.Close();
            }
            catch(Exception e)
            {                
                MessageBox.Show(e.ToString());
            }
        }

        public string getSelectQueryDescripcion2(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
            string getQuery = "";
            while (lectorSQL.Read())
            {
                 // Each row adds four values, string, double, string and string, each followed by
                 // the separator. So n rows give 4n values, with a separator at the end.
                 getQuery = getQuery + lectorSQL.GetString(0) + miderelCero.ClaseCero('C') + lectorSQL.GetDouble(1).ToString() + miderelCero.ClaseCero('C') +
                 lectorSQL.GetString(2) + miderelCero.ClaseCero('C') + lectorSQL.GetString(3) + miderelCero.ClaseCero('C');
            }

            lectorSQL.Close();
            return getQuery;

        }

        public bool getSelectQueryEstatus(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            bool estatus = true;
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();
            
            // The result starts true and stays true unless some row's first column is exactly 0.
            // For example, rows 5, 0, 3 stop at the second row and return false. No rows returns
            // true, and a NULL makes GetDouble throw.
            while (lectorSQL.Read())
            {
                if (lectorSQL.GetDouble(0) != 0)
                    estatus = true;
                else {
                    estatus = false;
                    break;
                }
            }

            lectorSQL.Close();
            return estatus;
        }

        public bool getSelectQueryReporte(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            bool estatus = true;
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();

            // Returns true when there are no rows or every first column is non-NULL. The first
            // NULL ends the loop with false.
            while (lectorSQL.Read())
            {
                if (lectorSQL[0] != DBNull.Value)
                    estatus = true;
                else
                {
                    estatus = false;
                    break;
                }
            }

            lectorSQL.Close();
            return estatus;
        }

        public bool getSelectQueryReporte2(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            // This differs from getSelectQueryReporte only in starting false. An empty result
            // gives false here, while one or more rows that are all non-NULL give true.
            bool estatus = false;
            string comando = miderelTres.ClaseDos('-') + recibeCampos + miderelDos.ClaseCero('f') + recibeTabla + miderelDos.ClaseDos('∆') + recibeWhere;

            SqlCommand ComandoSQL = new SqlCommand(comando, recibeConexion);
            SqlDataReader lectorSQL = ComandoSQL.ExecuteReader();

            while (lectorSQL.Read())
            {
                if (lectorSQL[0] != DBNull.Value)
                    estatus = true;
                else
                {
                    estatus = false;
                    break;
                }
            }

            lectorSQL.Close();
            return estatus;
        }
        
        public string getFormatoFechaSQL(SqlConnection recibeConexion)
        {
            string formatoFecha = "";
            // Reads the stored setting through getSelectQueryString, passing miderelEntrada fields
            // as table, fields and condition. The three recognised values map to datetime103,
            // datetime101 and datetime111 in turn. Any other value, including the empty string
            // returned when nothing matches, comes back unchanged.
            formatoFecha = getSelectQueryString(miderelEntrada.nombreCampoParametros, miderelEntrada.formatoFecha, miderelEntrada.cuentaUsuario, recibeConexion);
            if (formatoFecha == miderelEntrada.dd_MM_yyyy)
            {
                formatoFecha = miderelEntrada.datetime103;                
            }
            else if(formatoFecha == miderelEntrada.mm_dd_yyyy)
            {
                formatoFecha = miderelEntrada.datetime101;
            }
            else if(formatoFecha == miderelEntrada.yyyy_MM_dd)
            {
                formatoFecha = miderelEntrada.datetime111;
            }
            
            return formatoFecha;
        }
    }
}
