/*
 * Runs a single-window user manager that adds, finds, edits and deletes users, storing each user
 * in tblUsuario and a pipe-delimited set of four permission flags in tblPermisos. A text mode kept
 * in opcionUsuario ("menu", "nuevo", "busqueda", "editar", "eliminar") decides which toolbar items
 * are enabled and what Aceptar does. Each toolbar click first disables the whole toolbar, then
 * calls setHabilitarToolOpcion to re-enable only the items for its mode. Search stores the found
 * id in resultadoBusqueda, and later edit and delete calls use that id. Every database action
 * opens its own connection through clsFuncionesConexionSQL, runs its queries through clsFunciones,
 * and closes the connection before returning to "menu".
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace CosteoDePedimentos
{
    public partial class frmUsuarios : Form
    {
        /// <summary>
        /// Current mode of the form; each toolbar and Aceptar/Cancelar handler compares it against
        /// fixed literals, so any new mode must be added to those comparisons as well.
        /// </summary>
        string opcionUsuario;
        /// <summary>
        /// Id of the user found by the last search; 0 means no user is selected, and Cancelar
        /// resets it to 0.
        /// </summary>
        int resultadoBusqueda;

        /// <summary>
        /// Helper that opens and closes the SQL connection, kept for the form's lifetime.
        /// </summary>
        clsFuncionesConexionSQL objFuncionesConexionSQL;
        /// <summary>
        /// Connection reused as a field, but reassigned and closed inside each of aceptar, buscar,
        /// editar and eliminar.
        /// </summary>
        SqlConnection conexion;
        clsFunciones objFunciones;

        /// <summary>
        /// Builds the controls, starts in "menu" mode with no selected user, and creates the
        /// helpers before any handler can run.
        /// </summary>
        public frmUsuarios()
        {
            InitializeComponent();

            opcionUsuario = "menu";
            resultadoBusqueda = 0;

            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();

            // Runs after InitializeComponent, so its settings replace the designer's values, such
            // as the CenterParent start position.
            configVentana();
        }

        public void configVentana()//Da propiedades a la forma
        {
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Sets the form's location to the top-left corner of the primary screen's working
            // area.
            this.Location = Screen.PrimaryScreen.WorkingArea.Location; //Modificación a la var location
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
        /// <summary>
        /// Clears the search box and every data field and unchecks all four permission boxes; only
        /// "menu" mode calls it.
        /// </summary>
        public void setLimpiarCampos() //Metodo que permite limpiar los campos
        {
            toolTxtCampoBuscar.Text = "";
            txtNombreUsuario.Text = "";
            txtUsuario.Text = "";
            txtPassword.Text = "";
            txtConfirmarPassword.Text = "";

            chbCatalogos.Checked = false;
            chbReportes.Checked = false;
            chbOpcionesAvanzadas.Checked = false;
            chbAyuda.Checked = false;
        }
        /// <summary>
        /// Turns editing of the data fields and permission boxes on or off together, so what is
        /// typed and what is saved stay in step.
        /// </summary>
        public void setHabilitarCampos(bool recibeHabilitarCampos)//Habilita campos 
        {
            txtNombreUsuario.Enabled = recibeHabilitarCampos;
            txtUsuario.Enabled = recibeHabilitarCampos;
            txtPassword.Enabled = recibeHabilitarCampos;
            txtConfirmarPassword.Enabled = recibeHabilitarCampos;

            chbCatalogos.Enabled = recibeHabilitarCampos;
            chbReportes.Enabled = recibeHabilitarCampos;
            chbOpcionesAvanzadas.Enabled = recibeHabilitarCampos;
            chbAyuda.Enabled = recibeHabilitarCampos;
        }
        /// <summary>
        /// Sets every toolbar item except Cancelar and Aceptar, which stay enabled throughout.
        /// </summary>
        public void setHabilitarToolCompleta(bool recibeHabilitarToolCompleta)//Habilita toda los botones del menu y el campo de busqueda
        {
            toolBtnAgregar.Enabled = recibeHabilitarToolCompleta;
            toolTxtCampoBuscar.Enabled = recibeHabilitarToolCompleta;
            toolBtnBuscar.Enabled = recibeHabilitarToolCompleta;
            toolBtnEditar.Enabled = recibeHabilitarToolCompleta;
            toolBtnEliminar.Enabled = recibeHabilitarToolCompleta;
        }
        /// <summary>
        /// Stores the new mode and enables the toolbar items for it; the non-menu branches only
        /// turn items on or off individually, so callers first disable the whole toolbar. A string
        /// matching no branch is stored without any other change.
        /// </summary>
        public void setHabilitarToolOpcion(string recibeOpcionUsuario)// Modifica el valores de las var de segun la funcion que realice
        {
            opcionUsuario = recibeOpcionUsuario;
            //nuevo
            if (opcionUsuario == "nuevo")
            {
                // Only Agregar is re-enabled while a new user is being entered, so search, edit
                // and delete stay off until Aceptar or Cancelar.
                toolBtnAgregar.Enabled = true;

            }
            //busqueda
            if (opcionUsuario == "busqueda")
            {
                // After a search the result can be edited or deleted, or a new search run.
                toolTxtCampoBuscar.Enabled = true;
                toolBtnBuscar.Enabled = true;
                toolBtnEditar.Enabled = true;
                toolBtnEliminar.Enabled = true;
            }

            //editar
            if (opcionUsuario == "editar")
            {
                toolBtnEditar.Enabled = true;

                toolTxtCampoBuscar.Enabled = false;
                toolBtnBuscar.Enabled = false;
                toolBtnEliminar.Enabled = false;
            }

            //eliminar
            if (opcionUsuario == "eliminar")
            {
                toolBtnEliminar.Enabled = true;

                toolTxtCampoBuscar.Enabled = false;
                toolBtnBuscar.Enabled = false;
                toolBtnEditar.Enabled = false;
            }

            //menu (opcionUsuario inicial)
            if (opcionUsuario == "menu")
            {
                // Returning to "menu" resets the title, clears and locks the fields, and leaves
                // only add and search available.
                this.Text = "Usuarios";
                setLimpiarCampos();
                setHabilitarCampos(false);
                setHabilitarToolCompleta(false);
                toolBtnAgregar.Enabled = true;
                toolTxtCampoBuscar.Enabled = true;
                toolBtnBuscar.Enabled = true;
            }
        }

        private void toolBtnAgregar_Click(object sender, EventArgs e)
        {
            // Adds the button's tooltip (" - Agregar") to the title, giving "Usuarios - Agregar".
            this.Text = "Usuarios" + toolBtnAgregar.ToolTipText;
            setHabilitarToolCompleta(false);
            setHabilitarToolOpcion("nuevo");
            setHabilitarCampos(true);
        }

        /// <summary>
        /// Runs the search right away; the Enter key in the search box also reaches this handler.
        /// </summary>
        private void toolBtnBuscar_Click(object sender, EventArgs e)
        {
            this.Text = "Usuarios" + toolBtnBuscar.ToolTipText;

            setHabilitarToolCompleta(false);
            setHabilitarToolOpcion("busqueda");
            setHabilitarCampos(false);
            // Called after the mode is set, because buscar may switch back to "menu" when nothing
            // is found.
            buscar();
        }
        /// <summary>
        /// Unlocks the fields shown by the last search so they can be changed; the save happens in
        /// Aceptar through editar.
        /// </summary>
        private void toolBtnEditar_Click(object sender, EventArgs e)
        {
            this.Text = "Usuarios" + toolBtnEditar.ToolTipText;

            setHabilitarToolCompleta(false);
            setHabilitarToolOpcion("editar");
            setHabilitarCampos(true);
        }
        /// <summary>
        /// Deletes the user from the last search as soon as the button is pressed, with no further
        /// prompt.
        /// </summary>
        private void toolBtnEliminar_Click(object sender, EventArgs e)
        {
            this.Text = "Usuarios" + toolBtnEliminar.ToolTipText;

            setHabilitarToolCompleta(false);
            setHabilitarToolOpcion("eliminar");
            setHabilitarCampos(false);
            eliminar(resultadoBusqueda);
        }
        /// <summary>
        /// Behaviour depends on the mode: in "menu" it closes the form, in "nuevo" or "editar" it
        /// saves, and in "busqueda" it goes back to the menu.
        /// </summary>
        private void toolBtnAceptar_Click(object sender, EventArgs e)
        {

            //menu (opcion incial)
            if (opcionUsuario == "menu") this.Close();

            //nuevo
            if (opcionUsuario == "nuevo")
            {
                // Name, user and password must be non-empty; the confirmation field is checked
                // against the password inside aceptar.
                if (!(txtNombreUsuario.Text.Equals("")) && !(txtUsuario.Text.Equals("")) && !(txtPassword.Text.Equals("")))
                    aceptar();
                else
                    MessageBox.Show("Los campos son obligatorios.", "Costeo de pedimentos");

            }
            //editar
            if (opcionUsuario == "editar")
            {
                // Same required-field check as for a new user, followed by saving to the id kept
                // from the last search.
                if (!(txtNombreUsuario.Text.Equals("")) && !(txtUsuario.Text.Equals("")) && !(txtPassword.Text.Equals("")))
                    editar(resultadoBusqueda);
                else
                    MessageBox.Show("Los campos son obligatorios.", "Costeo de pedimentos");
            }
            //busqueda
            if (opcionUsuario == "busqueda")
                setHabilitarToolOpcion("menu");

        }
        /// <summary>
        /// Saves a new user after the password and its confirmation match, inserting the
        /// permissions row first and then the user row that refers to it.
        /// </summary>
        public void aceptar() //Metodo para guardar los datos que se ingrasan
        {
            if (txtPassword.Text.Equals(txtConfirmarPassword.Text))
            {
                conexion = objFuncionesConexionSQL.doConexionSQL("");// inicia la conexion
                // Builds a string such as "|si|no|no|si||" with one "si"/"no" per box in the order
                // Catálogos, Reportes, Opciones avanzadas, Ayuda; setPermisos reads it back by
                // that position.
                string permisos = "|";// delimitador y almacenador de los permisos
                if (chbCatalogos.Checked)
                    permisos += "si|";
                else
                    permisos += "no|";

                if (chbReportes.Checked)
                    permisos += "si|";
                else
                    permisos += "no|";

                if (chbOpcionesAvanzadas.Checked)
                    permisos += "si|";
                else
                    permisos += "no|";

                if (chbAyuda.Checked)
                    permisos += "si|";
                else
                    permisos += "no|";

                // Adds the final extra pipe, so after Split the last two pieces are empty and the
                // loop in setPermisos stops before them.
                permisos += "|";

                // Uso de funciones prediseñadas para obtener los números maximos
                string tabla, campos, valores;
                // New ids are the current maximum plus one; with a highest idUsuario of 7 the new
                // user gets 8.
                int nuevoIdUsuario = objFunciones.doObtenerMaximo("tblUsuario", "idUsuario", conexion)+1;
                int nuevoIdPermisos = objFunciones.doObtenerMaximo("tblPermisos", "idPermisos", conexion)+1;

                //Ingreso de datos a la tabla tblPermisos
                tabla = "tblPermisos";
                campos = "idPermisos,idUsuario,permisos";
                // Values are passed to setInsertQuery joined with pipes, and the permission
                // string, which has pipes of its own, is placed at the end of that list.
                valores = nuevoIdPermisos.ToString()+ "|" + nuevoIdUsuario.ToString()+ "|" + permisos;

                objFunciones.setInsertQuery(tabla, campos, valores, conexion);

                //Ingreso de datos a la tabla tblUsuario
                tabla = "tblUsuario";
                campos = "idUsuario,nUsuario,nombre,pwd,idPermisos";
                // Single quotes are doubled before the text goes into the value list.
                valores = nuevoIdUsuario.ToString()+"|"+txtNombreUsuario.Text.Replace("'", "''") + "|"+txtUsuario.Text.Replace("'", "''") + "|"+txtPassword.Text.Replace("'", "''")+"|"+nuevoIdPermisos.ToString();

                objFunciones.setInsertQuery(tabla, campos, valores, conexion);

                //Termina la conexion
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                //Setea el menu de opciones inicial el la forma
                setHabilitarToolOpcion("menu");

                //Envia un mensaje para avisar que el usuario se guardo
                MessageBox.Show("El Usuario se Guardo con Exito.", "Mensaje de sistema");
            }
            else
                MessageBox.Show("Contraseñas no son idénticas.", "Costeo de pedimentos");//Mensaje de error 
        }

        //Navegar
        public void buscar() // Busca los datos del usuario en la tabla tblUsuario
        {
            // Finds one user whose login or name starts with the search text, then loads that
            // user's fields and permissions into the form.
            conexion = objFuncionesConexionSQL.doConexionSQL("");// inicia la conexion
            string tabla, campos, valores;
            string valorBuscado = toolTxtCampoBuscar.Text.Replace("'", "''");
            tabla = "tblUsuario";
            campos = "idUsuario";
            // Adds a trailing % to the search text, so "ana" matches any nUsuario or nombre
            // beginning with "ana".
            valores = "nUsuario like '" + valorBuscado +"%'"+
                " or nombre like '" + valorBuscado +"%'"+
                "order by nUsuario";

            resultadoBusqueda = objFunciones.getSelectQueryBusqueda(tabla, campos, valores, conexion);
            
            // A result of 0 means no match: the form goes back to "menu" and the previous
            // selection is lost.
            if (resultadoBusqueda != 0)
            {
                tabla = "tblUsuario";
                campos = "*";
                valores = "idUsuario=" + resultadoBusqueda.ToString();
                string desgloce = objFunciones.getSelectQueryUsuario(tabla, campos, valores, conexion);

                char delimitadorC = '|';

                // The user row is treated as a pipe-delimited string; pieces 2, 3 and 4 are the
                // name, login and password, and the first and last pieces are skipped.
                string[] desgloseUsuario = desgloce.Split(delimitadorC);

                for (int i = 1; i < desgloseUsuario.Length - 1; i++)// condiciones que permite colocar en el lugar correcto los campos
                {
                    if (i == 2) txtNombreUsuario.Text = desgloseUsuario[i];
                    if (i == 3) txtUsuario.Text = desgloseUsuario[i];
                    if (i == 4)
                    {
                        // The stored password also fills the confirmation box, so an unchanged
                        // edit passes the equality check in editar.
                        txtPassword.Text = desgloseUsuario[i];
                        txtConfirmarPassword.Text = desgloseUsuario[i];
                    }
                }

                // Loads the permission string of the found user and turns it into checkbox states.
                string permisos = objFunciones.doObtenerPermisos(resultadoBusqueda, conexion);
                setPermisos(permisos);
            }
            else
                setHabilitarToolOpcion("menu");

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);//Cierra la conexion
        }
        //Editar
        public void editar(int recibeIdUsuario) // guarda las modificaciones
        {
            if (txtPassword.Text.Equals(txtConfirmarPassword.Text))
            {
                conexion = objFuncionesConexionSQL.doConexionSQL("");

                // Builds the same positional "|si|no|...||" string as aceptar, so both methods
                // must keep the same checkbox order.
                string permisos = "|";
                if (chbCatalogos.Checked)
                    permisos += "si|";
                else
                    permisos += "no|";

                if (chbReportes.Checked)
                    permisos += "si|";
                else
                    permisos += "no|";

                if (chbOpcionesAvanzadas.Checked)
                    permisos += "si|";
                else
                    permisos += "no|";

                if (chbAyuda.Checked)
                    permisos += "si|";
                else
                    permisos += "no|";

                permisos += "|";
                string tabla, campos, valores;

                tabla = "tblUsuario";
                campos = "nUsuario='" + txtNombreUsuario.Text.Replace("'", "''") + "', nombre='" + txtUsuario.Text.Replace("'", "''") + "', pwd='" + txtPassword.Text.Replace("'", "''") + "' ";
                valores = "idUsuario=" + recibeIdUsuario.ToString();
                objFunciones.setUpdateQuery(tabla, campos, valores, conexion);

                tabla = "tblPermisos";
                campos = "permisos='" + permisos + "'";
                // The permissions row is found through idUsuario rather than idPermisos.
                valores = "idUsuario=" + recibeIdUsuario.ToString();
                objFunciones.setUpdateQuery(tabla, campos, valores, conexion);

                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                setHabilitarToolOpcion("menu");
                MessageBox.Show("El Usuario se modificó con Exito.", "Mensaje de sistema");
            }
            else
                MessageBox.Show("Contraseñas no son idénticas.", "Costeo de pedimentos");
        }


        //Borrar
        public void eliminar(int recibeIdUsuario)//Elimina el usuario
        {
            conexion = objFuncionesConexionSQL.doConexionSQL("");

            string tabla, valores;

            tabla = "tblUsuario";
            valores = "idUsuario=" + recibeIdUsuario.ToString();
            objFunciones.setDeleteQuery(tabla, valores, conexion);

            tabla = "tblPermisos";
            valores = "idUsuario=" + recibeIdUsuario.ToString(); 
            objFunciones.setDeleteQuery(tabla, valores, conexion);

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            setHabilitarToolOpcion("menu");
            MessageBox.Show("El Usuario se elimino con Exito.", "Mensaje de sistema");
        }
        //Setear los permisos segun sean en el usuario buscado
        public void setPermisos(string recibeDesglocePermisos)
        {
            char delimitadorC = '|';

            chbCatalogos.Checked = false;
            chbReportes.Checked = false;
            chbOpcionesAvanzadas.Checked = false;
            chbAyuda.Checked = false;

            string[] desglosePermiso = recibeDesglocePermisos.Split(delimitadorC);

            // For "|si|no|si|no||" Split returns seven pieces, so i runs from 1 to 5; pieces 1 to
            // 4 set Catálogos, Reportes, Opciones avanzadas and Ayuda, and piece 5 is empty and
            // ignored.
            for (int i = 1; i < desglosePermiso.Length - 1; i++)//Condiciones que setean indiividualmente cada inidividuo con su respectivo permiso
            {
                if (i == 1 && desglosePermiso[i]=="si") chbCatalogos.Checked = true;
                if (i == 2 && desglosePermiso[i] == "si") chbReportes.Checked = true;
                if (i == 3 && desglosePermiso[i] == "si") chbOpcionesAvanzadas.Checked = true;
                if (i == 4 && desglosePermiso[i] == "si") chbAyuda.Checked = true;
            }
        }
        /// <summary>
        /// In "menu" it closes the form; in any other mode it drops the selection and returns to
        /// the menu without saving.
        /// </summary>
        private void toolBtnCancelar_Click(object sender, EventArgs e)
        {
            //No Guardar
            //menu (opcion incial)
            if (opcionUsuario == "menu") this.Close();

            //cancelar
            resultadoBusqueda = 0;
            setHabilitarToolOpcion("menu");
        }

        /// <summary>
        /// Pressing Enter in the search box runs the same steps as the Buscar button.
        /// </summary>
        private void toolTxtCampoBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                toolBtnBuscar_Click(sender, e);
        }

        private void frmUsuarios_Load(object sender, EventArgs e)
        {

        }
    }
}
