/*
 * Lets the user look up a product by name in the Productos table, view its origin codes, weight,
 * pieces per box and tax rates, and then edit and save them. A search runs a LIKE query and shows
 * the matches in frmResultadoConsulta. It then loads every column of the chosen row into the
 * boxes. opcionUsuario tracks whether the form is idle, showing a result or editing, and the
 * Aceptar and Cancelar buttons branch on it. The insertar flag set while loading decides whether a
 * save inserts or updates. Taxes are stored as fractions but shown as percentages, and origins are
 * stored as a comma-joined code list mapped to eight check boxes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;

namespace CosteoDePedimentos
{
    public partial class frmProductos : Form
    {
        /// <summary>
        /// Opens and closes the SQL connection kept in conexion; each search and each save asks it
        /// for a fresh connection.
        /// </summary>
        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
        /// <summary>
        /// Connection used by the search and save methods; it is reassigned on each of them rather
        /// than kept open between calls.
        /// </summary>
        SqlConnection conexion;

        clsFunciones objFunciones = new clsFunciones();
        clsFuncionesSQL objFuncionesSQL = new clsFuncionesSQL();

        /// <summary>
        /// Wait form shown while the product list query runs; only ventanaEspera shows or closes
        /// it.
        /// </summary>
        clsWaitFormFunc waitForm = new clsWaitFormFunc();

        /// <summary>
        /// Id of the product picked in the result dialog; 0 means none is loaded, and a save writes
        /// against this id.
        /// </summary>
        int idProducto = 0;

        /// <summary>
        /// True when the picked id had no active row in Productos on reload, so the next save
        /// inserts a row instead of updating one; cleared after that insert.
        /// </summary>
        bool insertar = false;

        /// <summary>
        /// Form mode: "Nada" when idle, "BusquedaEncabezadoActiva" after a search finished,
        /// "BusquedaEncabezadoEditar" while editing; the Aceptar and Cancelar handlers act on it.
        /// </summary>
        string opcionUsuario = "Nada";

        public frmProductos()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so its settings replace the designer's; for example
            // StartPosition ends up CenterScreen rather than CenterParent.
            configVentana();
        }

        private void frmProductos_Load(object sender, EventArgs e)
        {

        }

        public void configVentana()
        {
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Location = Screen.PrimaryScreen.WorkingArea.Location;
            FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        private void ventanaEspera(bool onOff, bool conMens = false, string mensaje = "")
        {
            if (onOff)
            {
                waitForm.Show(this, conMens, mensaje);
                // Blocks the calling UI thread for one second after the wait form appears, before
                // the caller goes on to its query.
                System.Threading.Thread.Sleep(1000);
            }
            else
            {
                waitForm.Close();
            }
        }

        private void toolBtnBuscar_Click(object sender, EventArgs e)
        {
            string columnas = "";
            string tabla = "";
            string condiciones = "";
            // Read before the search box is cleared below; the query uses this copy.
            string valorBusqueda = toolTxtCampoBuscar.Text;

            DataTable tablaResultados = new DataTable();

            opcionUsuario = "Nada";
            Text = "Costeo de pedimentos";

            conexion = objFuncionesConexionSQL.doConexionSQL("");

            // Reset first, so a search that finds nothing, or a dialog closed without a pick,
            // leaves no product loaded.
            idProducto = 0;

            toolTxtCampoBuscar.Text = "";
            limpiarCampos();
            habilitarProducto(false);
            habilitarDatosCaptura(false);
            toolBtnEditar.Enabled = false;

            columnas = "IdProducto, Codigo, NomProducto";
            tabla = "Productos";
            condiciones = "IdBaja = 0";
            if (!valorBusqueda.Equals(""))
            {
                // Single quotes are doubled so they stay inside the SQL literal; for example
                // O'Neil becomes '%O''Neil%'.
                condiciones = condiciones + " AND NomProducto LIKE '%" + valorBusqueda.Replace("'", "''") + "%'";
            }
            // ORDER BY is appended to the condition string itself, so it must come after every
            // filter term.
            condiciones = condiciones + " ORDER BY NomProducto";

            ventanaEspera(true);

            // A null or empty result goes to the else branch, which only closes the wait form and
            // leaves the mode at Nada.
            tablaResultados = objFuncionesSQL.MSSQLgetSelectQueryDT(tabla, columnas, condiciones, conexion);

            if (tablaResultados != null && tablaResultados.Rows.Count > 0)
            {
                frmResultadoConsulta formularioResultado = new frmResultadoConsulta(0);
                formularioResultado.setActualziarGrid(tablaResultados, "");
                // The wait form is closed before the modal dialog opens, so it does not stay over
                // the result list.
                ventanaEspera(false);
                formularioResultado.ShowDialog();

                // Read after ShowDialog returns; 0 means the user picked no row, and the boxes
                // stay empty.
                idProducto = formularioResultado.getIdBusqueda();

                if (idProducto != 0)
                {
                    txtCodigo.Text = formularioResultado.getCodigo();
                    txtProducto.Text = formularioResultado.getNomProducto();

                    columnas = "*";
                    tabla = "Productos";
                    // This second query loads every column of the picked row; the first one only
                    // fetched id, code and name for the list.
                    condiciones = "IdBaja = 0 AND IdProducto = " + idProducto.ToString();

                    tablaResultados = objFuncionesSQL.MSSQLgetSelectQueryDT(tabla, columnas, condiciones, conexion);

                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

                    if (tablaResultados != null && tablaResultados.Rows.Count > 0)
                    {
                        // The row exists, so a later save updates it. Tax columns hold fractions
                        // and are shown multiplied by 100; for example 0.16 displays as 16.
                        insertar = false;
                        //Peso
                        if (tablaResultados.Rows[0]["Peso"] != DBNull.Value)
                        {
                            txtPeso.Text = tablaResultados.Rows[0].Field<double>("Peso").ToString();
                        }
                        //PieXCaj
                        if (tablaResultados.Rows[0]["PieXCaj"] != DBNull.Value)
                        {
                            txtPieXCaj.Text = tablaResultados.Rows[0]["PieXCaj"].ToString();
                        }
                        //IVA
                        if (tablaResultados.Rows[0]["IVA"] != DBNull.Value)
                        {
                            //Convertir a numero humano
                            txtIVA.Text = ((double.Parse(tablaResultados.Rows[0]["IVA"].ToString()))*100).ToString();
                        }
                        //IEPS
                        if (tablaResultados.Rows[0]["IEPS"] != DBNull.Value)
                        {
                            //Convertir a numero humano
                            txtIEPS.Text = ((double.Parse(tablaResultados.Rows[0]["IEPS"].ToString()))*100).ToString();
                        }
                        //DTA
                        if (tablaResultados.Rows[0]["DTA"] != DBNull.Value)
                        {
                            //Convertir a numero humano
                            txtDTA.Text = ((double.Parse(tablaResultados.Rows[0]["DTA"].ToString()))*100).ToString();
                        }
                        //IGI
                        if (tablaResultados.Rows[0]["IGI"] != DBNull.Value)
                        {
                            //Convertir a numero humano
                            txtIGI.Text = ((double.Parse(tablaResultados.Rows[0]["IGI"].ToString()))*100).ToString();
                        }
                        //Origen
                        if (tablaResultados.Rows[0]["Origen"] != DBNull.Value)
                        {
                            // Origen is a comma-joined code list like the one doObtenerOrigen
                            // builds; for example "CHN,USA" checks the CHN and USA boxes.
                            string origen = tablaResultados.Rows[0].Field<string>("Origen");

                            // A string without a comma would split into one element anyway, so
                            // both branches check the same boxes.
                            if (origen.Contains(","))
                            {
                                string[] temp = origen.Split(',');
                                for (int i = 0; i < temp.Length; i++)
                                {
                                    doSeleccionarOrigen(temp[i]);
                                }
                            }
                            else
                            {
                                doSeleccionarOrigen(origen);
                            }
                        }
                    }
                    else
                    {
                        // No active row came back for this id, so the next save inserts one with
                        // it.
                        insertar = true;
                    }
                }
                // This runs even when the dialog returned 0, so the mode becomes
                // BusquedaEncabezadoActiva while Editar stays disabled.
                toolBtnEditar.Enabled = idProducto != 0;
                opcionUsuario = "BusquedaEncabezadoActiva";
                this.Text = "Costeo de pedimentos - " + toolBtnBuscar.ToolTipText;
            }
            else ventanaEspera(false);
            // Every path reaches this close, including the path that already closed the connection
            // after loading the row.
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Checks the box for one origin code. The code is trimmed and compared case-sensitively,
        /// and codes outside the eight are ignored. Boxes are only set here, never cleared, so
        /// limpiarCampos has to run before a load.
        /// </summary>
        private void doSeleccionarOrigen(string origen)
        {
            if (origen.Trim() == "CHN") chkChn.Checked = true;
            if (origen.Trim() == "IDN") chkIdn.Checked = true;
            if (origen.Trim() == "IND") chkIND.Checked = true;
            if (origen.Trim() == "KOR") chkKor.Checked = true;
            if (origen.Trim() == "MEX") chkMex.Checked = true;
            if (origen.Trim() == "PER") chkPer.Checked = true;
            if (origen.Trim() == "TUR") chkTur.Checked = true;
            if (origen.Trim() == "USA") chkUsa.Checked = true;
        }

        /// <summary>
        /// Empties every box and unchecks every origin. It runs before a search load and after a
        /// save or cancel, so values from an earlier product do not carry over.
        /// </summary>
        private void limpiarCampos()
        {
            txtCodigo.Text = "";
            txtProducto.Text = "";
            //Origen
            chkChn.Checked = false;
            chkIdn.Checked = false;
            chkIND.Checked = false;
            chkKor.Checked = false;
            chkMex.Checked = false;
            chkPer.Checked = false;
            chkTur.Checked = false;
            chkUsa.Checked = false;
            //Impuestos
            txtPeso.Text = "";
            txtPieXCaj.Text = "";
            txtIVA.Text = "";
            txtIEPS.Text = "";
            txtDTA.Text = "";
            txtIGI.Text = "";
        }

        /// <summary>
        /// The code and name boxes are ReadOnly in the designer, so enabling them only changes how
        /// they look; typing still cannot change them.
        /// </summary>
        private void habilitarProducto(bool estado)
        {
            txtCodigo.Enabled = estado;
            txtProducto.Enabled = estado;
        }

        /// <summary>
        /// Turns editing of the origins, weight, pieces and tax boxes on or off together.
        /// </summary>
        private void habilitarDatosCaptura(bool estado)
        {
            //Origen
            chkChn.Enabled = estado;
            chkIdn.Enabled = estado;
            chkIND.Enabled = estado;
            chkKor.Enabled = estado;
            chkMex.Enabled = estado;
            chkPer.Enabled = estado;
            chkTur.Enabled = estado;
            chkUsa.Enabled = estado;
            //Impuestos
            txtPeso.Enabled = estado;
            txtPieXCaj.Enabled = estado;
            txtIVA.Enabled = estado;
            txtIEPS.Enabled = estado;
            txtDTA.Enabled = estado;
            txtIGI.Enabled = estado;
        }

        /// <summary>
        /// Reachable only after a search loaded a product, because Editar is enabled only when
        /// idProducto is not 0; it unlocks the data boxes and enters edit mode.
        /// </summary>
        private void toolBtnEditar_Click(object sender, EventArgs e)
        {
            this.Text = "Costeo de pedimentos - " + toolBtnEditar.ToolTipText;
            opcionUsuario = "BusquedaEncabezadoEditar";
            habilitarProducto(true);
            habilitarDatosCaptura(true);
        }

        private void toolBtnAceptar_Click(object sender, EventArgs e)
        {
            // Outside edit mode Aceptar just closes the form. opcionUsuario is left unchanged, so
            // the edit branch below is not entered afterwards.
            if (opcionUsuario == "Nada" || opcionUsuario == "BusquedaEncabezadoActiva")
            {
                idProducto = 0;
                limpiarCampos();
                Close();
            }
            if (opcionUsuario == "BusquedaEncabezadoEditar")
            {
                if (doUpdateProducto())
                {
                    // Shown before limpiarCampos, because the message reads the product name from
                    // txtProducto.
                    MessageBox.Show("El producto " + txtProducto.Text + " se guardo.");
                    this.Text = "Costeo de pedimentos";
                    opcionUsuario = "Nada";
                    limpiarCampos();
                    habilitarProducto(false);
                    habilitarDatosCaptura(false);
                    toolBtnEditar.Enabled = false;
                }
                else
                {
                    // Edit mode and the typed values are kept, so the user can correct them and
                    // press Aceptar again.
                    MessageBox.Show("El producto " + txtProducto.Text + " NO se guardo.");
                }
            }
        }

        /// <summary>
        /// Writes the on-screen values to Productos and returns true unless a box cannot be read as a
        /// number or the insert or update throws. An empty field is saved as 0. The tax boxes hold percentages and are stored as
        /// fractions.
        /// </summary>
        private bool doUpdateProducto()
        {
            // Each value stays 0 when its box is empty, and that 0 is what gets written for the
            // column.
            float peso = 0;
            float pieXCaj = 0;
            float IVA = 0;
            float IEPS = 0;
            float DTA = 0;
            float IGI = 0;

            string columnasWrite = "";
            string valoresWrite = "";
            string condiciones = "";

            string origen = "";

            //Peso
            string temp = txtPeso.Text;
            //Origen
            origen = doObtenerOrigen();

            // A non-empty box can still hold a lone "." or digits only after a dot. float.Parse on
            // such text runs inside the try block, so its exception is turned into a false result.
            try
            {
                if (temp != "")
                {
                    peso = float.Parse(temp);
                }
                //PieXCaj
                if (!txtPieXCaj.Text.Equals(""))
                {
                    pieXCaj = float.Parse(txtPieXCaj.Text);
                }
                //IVA
                if (!txtIVA.Text.Equals(""))
                {
                    // For example, a box holding 16 writes 0.16 and a box holding 0.5 writes
                    // 0.005.
                    IVA = (float.Parse(txtIVA.Text)) / 100;
                }
                //IEPS
                if (!txtIEPS.Text.Equals(""))
                {
                    IEPS = (float.Parse(txtIEPS.Text)) / 100;
                }
                //DTA
                if (!txtDTA.Text.Equals(""))
                {
                    DTA = (float.Parse(txtDTA.Text)) / 100;
                }
                //IGI
                if (!txtIGI.Text.Equals(""))
                {
                    IGI = (float.Parse(txtIGI.Text)) / 100;
                }

                // The connection is opened only after every box has parsed, so a parse failure
                // reaches the catch before any write.
                conexion = objFuncionesConexionSQL.doConexionSQL("");

                if (insertar)
                {
                    // The insert supplies IdProducto explicitly with the loaded id and writes no
                    // code or name columns.
                    columnasWrite = "IdProducto, Origen, Peso, PieXCaj, IVA, IEPS, DTA, IGI";

                    // origen is built only from fixed codes and commas, so it is quoted without
                    // escaping; numbers are written with float.ToString in the current culture.
                    valoresWrite = idProducto.ToString() + ", '" + origen + "', "
                                    + peso.ToString() + ", "
                                    + pieXCaj.ToString() + ", "
                                    + IVA.ToString() + ", "
                                    + IEPS.ToString() + ", "
                                    + DTA.ToString() + ", "
                                    + IGI.ToString();
                    objFuncionesSQL.MSSQLsetInsertQuery("Productos", columnasWrite, valoresWrite, conexion);
                    // Once this insert has run the row exists, so later saves from the same load
                    // update it.
                    insertar = false;
                }
                else
                {
                    columnasWrite = "Origen = '" + origen + "', Peso = " + peso.ToString()
                                    + ", PieXCaj = " + pieXCaj.ToString()
                                    + ", IVA = " + IVA.ToString()
                                    + ", IEPS = " + IEPS.ToString()
                                    + ", DTA = " + DTA.ToString()
                                    + ", IGI = " + IGI.ToString();
                    // Unlike the search queries, this update condition does not filter on IdBaja.
                    condiciones = "IdProducto = " + idProducto.ToString();
                    objFuncionesSQL.MSSQLsetUpdateQuery("Productos", columnasWrite, condiciones, conexion);
                }
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                return true;
            }
            catch (Exception)
            {
                // This also runs when a parse failed before a connection was opened here; conexion
                // then still refers to the one from the last search.
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                return false;
            }
        }

        /// <summary>
        /// Builds the code list from the checked boxes in a fixed order: CHN, IDN, IND, KOR, MEX,
        /// PER, TUR, USA, with no spaces. For example, USA and CHN checked gives "CHN,USA", and
        /// none checked gives an empty string.
        /// </summary>
        private string doObtenerOrigen()
        {
            string origen = "";

            if (chkChn.Checked)
            {
                // The first code added gets no leading comma; each later one gets one, so the
                // result never starts or ends with a comma.
                if (origen == "") origen = origen + "CHN";
                else origen = origen + ",CHN";
            }
            if (chkIdn.Checked)
            {
                if (origen == "") origen = origen + "IDN";
                else origen = origen + ",IDN";
            }
            if (chkIND.Checked)
            {
                if (origen == "") origen = origen + "IND";
                else origen = origen + ",IND";
            }
            if (chkKor.Checked)
            {
                if (origen == "") origen = origen + "KOR";
                else origen = origen + ",KOR";
            }
            if (chkMex.Checked)
            {
                if (origen == "") origen = origen + "MEX";
                else origen = origen + ",MEX";
            }
            if (chkPer.Checked)
            {
                if (origen == "") origen = origen + "PER";
                else origen = origen + ",PER";
            }
            if (chkTur.Checked)
            {
                if (origen == "") origen = origen + "TUR";
                else origen = origen + ",TUR";
            }
            if (chkUsa.Checked)
            {
                if (origen == "") origen = origen + "USA";
                else origen = origen + ",USA";
            }

            return origen;
        }

        /// <summary>
        /// Backspace always goes through, and digits are allowed. A dot is allowed only if the box
        /// has none yet, and any other key is refused.
        /// </summary>
        private void txtPeso_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool flag = false;  //Bandera para detectar solo un punto en el numero
                int temp = 0;   //Numero digitos para la parte decimal
                //Detectar el punto
                for (int i = 0; i < txtPeso.Text.Length; i++)
                {
                    if (txtPeso.Text[i] == '.') flag = true;
                    if (flag)
                    {
                        // Counts the dot and each character after it, across the whole text,
                        // whatever the caret position. Reaching a seventh such character refuses
                        // the key. For example, "1.12345" still accepts a digit, while "1.123456"
                        // accepts nothing but backspace, even before the dot.
                        if (temp++ >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
                //Numero
                if (e.KeyChar >= '0' && e.KeyChar <= '9') e.Handled = false;
                else if (e.KeyChar == '.') e.Handled = flag;
                else e.Handled = true;
            }
        }

        /// <summary>
        /// Outside edit mode Cancelar closes the form just as Aceptar does. In edit mode it drops
        /// the typed values without saving and leaves no product loaded, so a new search is needed.
        /// </summary>
        private void toolBtnCancelar_Click(object sender, EventArgs e)
        {
            if (opcionUsuario == "Nada" || opcionUsuario == "BusquedaEncabezadoActiva")
            {
                idProducto = 0;
                limpiarCampos();
                Close();
            }
            if (opcionUsuario == "BusquedaEncabezadoEditar")
            {
                this.Text = "Costeo de pedimentos";
                opcionUsuario = "Nada";
                limpiarCampos();
                habilitarProducto(false);
                habilitarDatosCaptura(false);
                toolBtnEditar.Enabled = false;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void txtProducto_TextChanged(object sender, EventArgs e)
        {

        }

        private void toolTxtCampoBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)Keys.Enter is the carriage return character, so pressing Enter in the search
            // box runs the same search as the Buscar button.
            if (e.KeyChar == (char)Keys.Enter) toolBtnBuscar_Click(sender, e);
        }

        /// <summary>
        /// Same keystroke filter as txtPeso_KeyPress, applied to the pieces-per-box text, so this
        /// box also accepts a dot and up to six decimals.
        /// </summary>
        private void txtPieXCaj_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool flag = false;  //Bandera para detectar solo un punto en el numero
                int temp = 0;   //Numero digitos para la parte decimal
                //Detectar el punto
                for (int i = 0; i < txtPieXCaj.Text.Length; i++)
                {
                    if (txtPieXCaj.Text[i] == '.') flag = true;
                    if (flag)
                    {
                        if (temp++ >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
                //Numero
                if (e.KeyChar >= '0' && e.KeyChar <= '9') e.Handled = false;
                else if (e.KeyChar == '.') e.Handled = flag;
                else e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as txtPeso_KeyPress; the percentage typed here is divided by 100 when saved.
        /// </summary>
        private void txtIVA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool flag = false;  //Bandera para detectar solo un punto en el numero
                int temp = 0;   //Numero digitos para la parte decimal
                //Detectar el punto
                for (int i = 0; i < txtIVA.Text.Length; i++)
                {
                    if (txtIVA.Text[i] == '.') flag = true;
                    if (flag)
                    {
                        if (temp++ >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
                //Numero
                if (e.KeyChar >= '0' && e.KeyChar <= '9') e.Handled = false;
                else if (e.KeyChar == '.') e.Handled = flag;
                else e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as txtPeso_KeyPress, for the IEPS percentage, which is also divided by 100
        /// when saved.
        /// </summary>
        private void txtIEPS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool flag = false;  //Bandera para detectar solo un punto en el numero
                int temp = 0;   //Numero digitos para la parte decimal
                //Detectar el punto
                for (int i = 0; i < txtIEPS.Text.Length; i++)
                {
                    if (txtIEPS.Text[i] == '.') flag = true;
                    if (flag)
                    {
                        if (temp++ >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
                //Numero
                if (e.KeyChar >= '0' && e.KeyChar <= '9') e.Handled = false;
                else if (e.KeyChar == '.') e.Handled = flag;
                else e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as txtPeso_KeyPress, for the DTA percentage, which is also divided by 100
        /// when saved.
        /// </summary>
        private void txtDTA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool flag = false;  //Bandera para detectar solo un punto en el numero
                int temp = 0;   //Numero digitos para la parte decimal
                //Detectar el punto
                for (int i = 0; i < txtDTA.Text.Length; i++)
                {
                    if (txtDTA.Text[i] == '.') flag = true;
                    if (flag)
                    {
                        if (temp++ >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
                //Numero
                if (e.KeyChar >= '0' && e.KeyChar <= '9') e.Handled = false;
                else if (e.KeyChar == '.') e.Handled = flag;
                else e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as txtPeso_KeyPress, for the IGI percentage, which is also divided by 100
        /// when saved.
        /// </summary>
        private void txtIGI_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                bool flag = false;  //Bandera para detectar solo un punto en el numero
                int temp = 0;   //Numero digitos para la parte decimal
                //Detectar el punto
                for (int i = 0; i < txtIGI.Text.Length; i++)
                {
                    if (txtIGI.Text[i] == '.') flag = true;
                    if (flag)
                    {
                        if (temp++ >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
                //Numero
                if (e.KeyChar >= '0' && e.KeyChar <= '9') e.Handled = false;
                else if (e.KeyChar == '.') e.Handled = flag;
                else e.Handled = true;
            }
        }
    }
}
