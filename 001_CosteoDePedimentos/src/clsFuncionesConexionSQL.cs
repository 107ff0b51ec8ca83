/*
 * Reads and writes the connection settings kept in BDConection.ini beside the executable, and
 * opens SQL Server connections from them. setParametrosConexionSistema writes the file as lines of
 * the form key="value"; in a fixed order. Each reader scans it line by line, takes the text before
 * the first "=" as the key and the text from the first quote to the closing "; as the value.
 * getParamentrosConexion turns the server, user, password and database entries into a connection
 * string, which doConexionSQL opens and doCerrarConexionSQL closes. setParametrosConexionEmpresa
 * rewrites the database entry by its position in the file, and QueryProbarConexion tests
 * credentials without reading the file.
 */
using System;
using System.Text;
using cpp = System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CosteoDePedimentos
{
    class clsFuncionesConexionSQL
    {
        /// <summary>
        /// Builds the connection string from the file, and a non-empty bdEmp takes the place of the
        /// bdEmpresa entry; an IOException leaves the result empty, which doConexionSQL takes as no
        /// connection.
        /// </summary>
        public string getParamentrosConexion(string bdEmp = "")
        {
            string cadena = "";
            string lineaActual = "";
            // Set to false once all four values are non-empty, which ends the scan early, so lines
            // after that point are not read.
            bool seguir = true;

            try
            {
                // Obtenemos el directorio en donde esta la aplicacion (.exe y .config).
                string directorioEXE = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                // The file must sit in the executable's own folder; the path is that folder with
                // \BDConection.ini appended.
                using (StreamReader reader = new StreamReader(directorioEXE + @"\BDConection.ini"))
                {
                    int indexIgual = 0;
                    int indexInicioComilla = 0;
                    int indexFinalComilla = 0;
                    string variable = "";
                    string server = "";
                    string db = "";
                    string user = "";
                    string pass = "";
                    //recorremos el achivo linea a linea

                    while ((lineaActual = reader.ReadLine()) != null && seguir)
                    {
                        // A line without an "=" (a blank line) holds no value and is skipped.
                        indexIgual = lineaActual.IndexOf("=");
                        if (indexIgual < 0)
                            continue;
                        variable = lineaActual.Substring(0, indexIgual);
                        // The key must equal serverPassword exactly, so a space before "=" or a
                        // different letter case leaves the line unmatched.
                        if (variable.CompareTo("serverPassword") == 0)
                        {
                            indexInicioComilla = lineaActual.IndexOf("\"");
                            // The password ends at the last "; on the line, so it may contain that
                            // pair: in serverPassword="ab";c"; the first quote is at 15 and the
                            // last "; at 21, giving Substring(16, 5) = ab";c.
                            indexFinalComilla = lineaActual.LastIndexOf("\";");
                            //obtenemos el valor de la variable
                            pass = lineaActual.Substring(indexInicioComilla + 1, indexFinalComilla - indexInicioComilla - 1);
                        }

                        if (variable.CompareTo("serverUser") == 0)
                        {
                            indexInicioComilla = lineaActual.IndexOf("\"");
                            // User, server and database end at the first "; on the line, so those
                            // values cannot contain that pair.
                            indexFinalComilla = lineaActual.IndexOf("\";");
                            //obtenemos el valor de la variable
                            user = lineaActual.Substring(indexInicioComilla + 1, indexFinalComilla - indexInicioComilla - 1);
                        }

                        if (variable.CompareTo("serverName") == 0)
                        {
                            indexInicioComilla = lineaActual.IndexOf("\"");
                            indexFinalComilla = lineaActual.IndexOf("\";");
                            //obtenemos el valor de la variable
                            server = lineaActual.Substring(indexInicioComilla + 1, indexFinalComilla - indexInicioComilla - 1);
                        }

                        // With bdEmp given, the file's bdEmpresa entry is ignored and db is set to
                        // bdEmp on each line that has an "=".
                        if (bdEmp.Equals(""))
                        {
                            if (variable.CompareTo("bdEmpresa") == 0)
                            {
                                indexInicioComilla = lineaActual.IndexOf("\"");
                                indexFinalComilla = lineaActual.IndexOf("\";");
                                //obtenemos el valor de la variable
                                db = lineaActual.Substring(indexInicioComilla + 1, indexFinalComilla - indexInicioComilla - 1);
                            }
                        }
                        else
                        {
                            db = bdEmp;
                        }
                        // An empty bdEmpresa, as setParametrosConexionSistema writes it, keeps
                        // seguir true when no bdEmp is passed, so the whole file is read and db
                        // stays empty.
                        if (pass.CompareTo("") != 0 && db.CompareTo("") != 0 && user.CompareTo("") != 0 && server.CompareTo("") != 0)
                        {
                            seguir = false;
                        }
                    }
                    reader.Close();
                    // The builder quotes each value, so a ';' inside the password or user stays in it.
                    cadena = new SqlConnectionStringBuilder { Password = pass, PersistSecurityInfo = true, UserID = user, InitialCatalog = db, DataSource = server }.ConnectionString;
                }
            }
            catch (IOException)
            {
                // Only IOException is caught here, which includes a missing file or folder; after
                // the message the empty cadena is returned.
                MessageBox.Show("El archivo BDConection.ini no se encontro en el directorio de aplicación", "Inicio", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return cadena;
        }
        /// <summary>
        /// Returns server, user and password in slots 0 to 2, while slot 3 is never filled and
        /// stays null; if reading fails, the message is shown and all slots stay null, because they
        /// are set only after the loop.
        /// </summary>
        public string[] getArchivoAccesoArreglo() {
            string linea;
            string[] parametros = new string[4];
            try {


                // Obtenemos el directorio en donde esta la aplicacion (.exe y .config).
                string directorioEXE = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

                String valor = "";
                String server = "";
                String user = "";
                String pass = "";
                // UTF-8, as the setters write the file and getParamentrosConexion reads it.
                using (StreamReader reader = new StreamReader(directorioEXE + @"\BDConection.ini", System.Text.Encoding.UTF8)) {

                    while ((linea = reader.ReadLine()) != null) {
                        int indexIgual = linea.IndexOf("=");
                        if (indexIgual < 0)
                            continue;
                        valor = linea.Substring(0, indexIgual);
                        if (valor.CompareTo("serverName") == 0) {
                            int indexInicioComilla = linea.IndexOf("\"");
                            int indexFinalComilla = linea.IndexOf("\";");
                            //obtenemos el valor de la variable
                            server = linea.Substring(indexInicioComilla + 1, indexFinalComilla - indexInicioComilla - 1);
                        }
                        if (valor.CompareTo("serverUser") == 0) {
                            int indexInicioComilla = linea.IndexOf("\"");
                            int indexFinalComilla = linea.IndexOf("\";");
                            //obtenemos el valor de la variable
                            user = linea.Substring(indexInicioComilla + 1, indexFinalComilla - indexInicioComilla - 1);
                        }
                        if (valor.CompareTo("serverPassword") == 0) {
                            int indexInicioComilla = linea.IndexOf("\"");
                            // As in getParamentrosConexion, only the password is cut at the last
                            // "; on the line.
                            int indexFinalComilla = linea.LastIndexOf("\";");
                            //obtenemos el valor de la variable
                            pass = linea.Substring(indexInicioComilla + 1, indexFinalComilla - indexInicioComilla - 1);
                        }
                    }
                    reader.Close();
                    parametros[0] = server;
                    parametros[1] = user;
                    parametros[2] = pass;
                }
            }
            catch (Exception ex){
                MessageBox.Show(ex.Message);
            }
            return parametros;
        }

        /// <summary>
        /// Returns usuarioCom, passwordCom, usuarioCon and passwordCon in slots 0 to 3 in that
        /// order; a key absent from the file gives an empty string, and a read error leaves every
        /// slot null.
        /// </summary>
        public string[] getParametrosComercialContabilidad() {
            string linea;
            string[] parametros = new string[4];
            try {


                // Obtenemos el directorio en donde esta la aplicacion (.exe y .config).
                string directorioEXE = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

                String valor = "";
                String usuarioCom = "";
                String passwordCom = "";
                String usuarioCon = "";
                String passwordCon = "";

                using (StreamReader reader = new StreamReader(directorioEXE + @"\BDConection.ini", System.Text.Encoding.UTF8)) {
                    while ((linea = reader.ReadLine()) != null) {
                        int indexIgual = linea.IndexOf("=");
                        if (indexIgual < 0)
                            continue;
                        valor = linea.Substring(0, indexIgual);
                        if (valor.CompareTo("usuarioCom") == 0) {
                            int indexInicioComilla = linea.IndexOf("\"");
                            int indexFinalComilla = linea.IndexOf("\";");
                            //obtenemos el valor de la variable
                            usuarioCom = linea.Substring(indexInicioComilla + 1, indexFinalComilla - indexInicioComilla - 1);
                        }
                        if (valor.CompareTo("passwordCom") == 0) {
                            int indexInicioComilla = linea.IndexOf("\"");
                            // Both passwords end at the last "; on the line, while both user names
                            // end at the first.
                            int indexFinalComilla = linea.LastIndexOf("\";");
                            //obtenemos el valor de la variable
                            passwordCom = linea.Substring(indexInicioComilla + 1, indexFinalComilla - indexInicioComilla - 1);
                        }
                        if (valor.CompareTo("usuarioCon") == 0) {
                            int indexInicioComilla = linea.IndexOf("\"");
                            int indexFinalComilla = linea.IndexOf("\";");
                            //obtenemos el valor de la variable
                            usuarioCon = linea.Substring(indexInicioComilla + 1, indexFinalComilla - indexInicioComilla - 1);
                        }
                        if (valor.CompareTo("passwordCon") == 0) {
                            int indexInicioComilla = linea.IndexOf("\"");
                            int indexFinalComilla = linea.LastIndexOf("\";");
                            //obtenemos el valor de la variable
                            passwordCon = linea.Substring(indexInicioComilla + 1, indexFinalComilla - indexInicioComilla - 1);
                        }
                    }
                    reader.Close();

                    parametros[0] = usuarioCom;
                    parametros[1] = passwordCom;
                    parametros[2] = usuarioCon;
                    parametros[3] = passwordCon;
                }

            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            return parametros;
        }
        /// <summary>
        /// Replaces the whole file with eight lines in a fixed order, with bdEmpresa always written
        /// empty as the fourth line, a position setParametrosConexionEmpresa depends on. Values go
        /// in as given between a quote and a closing ";, the form every reader parses.
        /// </summary>
        public void setParametrosConexionSistema(string servidor, string usuario, string password, string usuarioCom, string passwordCom, string usuarioCon, string passwordCon)
        {
            try {
                
                // Obtenemos el directorio en donde esta la aplicacion (.exe y .config).
                string rutaArchivo = Path.GetDirectoryName(Application.ExecutablePath) + @"\BDConection.ini";

                // The old file is deleted first, so settings not passed here, such as a saved
                // bdEmpresa, are lost.
                if (File.Exists(rutaArchivo)) {
                    File.Delete(rutaArchivo);
                }
                if (!File.Exists(rutaArchivo)) {
                    // File.CreateText writes UTF-8, the encoding the array readers open the file
                    // with.
                    using (StreamWriter sw = File.CreateText(rutaArchivo)) {
                        sw.WriteLine("serverName=\"" + servidor + "\";");
                        sw.WriteLine("serverUser=\"" + usuario + "\";");
                        sw.WriteLine("serverPassword=\"" + password + "\";");
                        sw.WriteLine("bdEmpresa=\"\";");

                        sw.WriteLine("usuarioCom=\"" + usuarioCom + "\";");
                        sw.WriteLine("passwordCom=\"" + passwordCom + "\";");

                        sw.WriteLine("usuarioCon=\"" + usuarioCon + "\";");
                        sw.WriteLine("passwordCon=\"" + passwordCon + "\";");

      
                        sw.Close();
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Error al guardar el archivo de parámetros. \n" + ex.Message, "Error al guardar datos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Overwrites the fourth line (index 3) with the bdEmpresa entry, whatever that line holds,
        /// which matches the layout setParametrosConexionSistema writes. A missing file is left
        /// alone with no message; a file with fewer than four lines raises an index error that is
        /// caught and shown.
        /// </summary>
        public void setParametrosConexionEmpresa(string bd)
        {
        try {
                // Obtenemos el directorio en donde esta la aplicacion (.exe y .config).
                string rutaArchivo = Path.GetDirectoryName(Application.ExecutablePath) + @"\BDConection.ini";

                if (File.Exists(rutaArchivo)) {
                    string[] lines = File.ReadAllLines(rutaArchivo);
                    lines[3] = "bdEmpresa=\"" + bd + "\";";
                    File.WriteAllLines(rutaArchivo, lines);
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Error al guardar el archivo de parámetros. \n" + ex.Message, "Error al guardar datos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns an open connection built from the file, or null when the connection string is
        /// empty or Open throws, the latter after a message. The caller owns the returned
        /// connection and closes it with doCerrarConexionSQL, as each helper in
        /// clsFuncionesAdminPaq does after its single query.
        /// </summary>
        public SqlConnection doConexionSQL(string bdEmp = "")
        {
            string cadenaConexion = getParamentrosConexion(bdEmp);
            SqlConnection conn = new SqlConnection();
            if (cadenaConexion.CompareTo("") != 0)
            {
                try
                {
                    conn.ConnectionString = cadenaConexion;
                    conn.Open();
                    return conn;
                }
                catch (Exception)
                {
                    MessageBox.Show("No existe ninguna conexión.", "Inicio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Expects a non-null connection, such as one returned by a successful doConexionSQL.
        /// </summary>
        public void doCerrarConexionSQL(SqlConnection conn)
        {
            conn.Close();
        }


        /// <summary>
        /// Método que comprueba la conexión SQL con las contraseñas que recibe, devuelve verdadero en caso de
        /// que la conexión haya sido exitosa y falso en caso que no.
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool QueryProbarConexion(string password, string usuario, string instancia)
        {
            bool conexionExitosa = false;
            SqlConnection conn = new SqlConnection();
            // If any argument is blank after trimming, the method returns false without trying to
            // connect.
            if (password.Trim().Length > 0 && usuario.Trim().Length > 0 && instancia.Trim() != "")
            {
                try
                {
                    // No InitialCatalog is set, so this checks only that the login can open a
                    // connection on that server; each value is trimmed first, so " user1 " is sent
                    // as "user1".
                    conn.ConnectionString = new SqlConnectionStringBuilder { Password = password.Trim(), PersistSecurityInfo = true, UserID = usuario.Trim(), DataSource = instancia.Trim() }.ConnectionString;
                    conn.Open();
                    conexionExitosa = true;
                    // A successful Open is closed at once so no connection stays open, and any
                    // exception from Open leaves conexionExitosa false.
                    conn.Close();
                    
                }
                catch (Exception)
                {
                    conexionExitosa = false;
                }
            }
            return conexionExitosa;
        }
    }
}
