/*
 * Captures a customs pedimento (number, date, exchange rate, tax and expense amounts, notes),
 * links invoices to it, and hands its costing to an external program. The string in opcionUsuario
 * is the form's mode: toolbar handlers set it through setHabilitarToolOpcion, which switches
 * controls on and off, and toolBtnAceptar_Click and toolBtnCancelar_Click branch on it to insert,
 * update, reset or close. Invoices move between two DataTables, dtFD for available and dtAP for
 * assigned, each bound to its grid. The hidden first cell of each assigned row supplies the
 * document ids written to PedimentoXOC and passed to the costing program. Database work opens a
 * connection through objFuncionesConexionSQL, runs text queries through objFunciones or
 * objFuncionesSQL, and closes it. Within this form, edit, delete, purchase and reactivate are
 * enabled only after buscar has loaded a record into idPedimento.
 */
namespace CosteoDePedimentos
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Clase para el form para la funcionalidad de los pedimentos.
    /// </summary>
    public class frmPedimentos : Form
    {
        /// <summary>
        /// Variable para manejar el id del pedimento para la edición.
        /// </summary>
        private int idPedimento;

        /// <summary>
        /// Variable para guardar el Id de Usuario que entro en la aplicación.
        /// </summary>
        private int idUsuario;

        /// <summary>
        /// Variable para guardar la opción del menú seleccionado.
        /// </summary>
        private string opcionUsuario;

        /// <summary>
        /// Variable para guardar el formato de la fecha para SQL.
        /// </summary>
        private string formatoFechaSQL;

        /// <summary>
        /// Variable para guardar el formato de la fecha para gridView del usuario.
        /// </summary>
        private string formFecPC;

        /// <summary>
        /// Variable para poder manipular la tabla temporal del manejo de las facturas asignadas a los pedimentos.
        /// </summary>
        private DataTable dtTemp;

        /// <summary>
        /// Variable para guardar la tabla temporal del manejo de las facturas disponibles.
        /// </summary>
        private DataTable dtFD;

        /// <summary>
        /// Tabla temporal del manejos de las facturas Asignadas a los pedimento.
        /// </summary>
        private DataTable dtAP;

        /// <summary>
        /// Variable para guardar el número de pedimento para la edición.
        /// </summary>
        private string numPedTemp = "";

        /// <summary>
        /// Variable para saber si esta procesado el pedimento.
        /// </summary>
        private bool boolProcesado = false;

        /// <summary>
        /// Variable para saber si esta seleccionado el datagridview de facturas disponibles.
        /// </summary>
        private bool selectDGV1 = false;

        /// <summary>
        /// Variable para saber si esta seleccionado el datagridview de facturas asignadas.
        /// </summary>
        private bool selectDGV2 = false;

        /// <summary>
        /// Variable para manejar la clase de funciones del puerto de conexión.
        /// </summary>
        private clsFuncionesConexionSQL objFuncionesConexionSQL;

        /// <summary>
        /// Variable connection de SQL.
        /// </summary>
        private SqlConnection conexion;

        /// <summary>
        /// Variable estática para manejar la clase de funciones de la aplicación.
        /// </summary>
        private clsFunciones objFunciones;

        /// <summary>
        /// Variable para manejar las funciones de SQL en texto plano.
        /// </summary>
        private clsFuncionesSQL objFuncionesSQL = new clsFuncionesSQL();

        /// <summary>
        /// Variable para manejar la fecha de la emisión del pedimento en SQL.
        /// </summary>
        private string FechaP = "";

        /// <summary>
        /// Variable para manejar la ejecución del costeo.
        /// </summary>
        private bool IsBackgroundRunning = false;

        /// <summary>
        /// Manejador para el form que muestra la ventana de espera.
        /// </summary>
        private clsWaitFormFunc waitForm;

        /// <summary>
        /// Container for designer components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Pedimento date. aceptar and editar write it with formatoFechaSQL, and
        /// obtenerParametrosPedimento sets it back from the text that buscar formats with
        /// formFecPC.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpFechaPedimento;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Tax amount boxes, with txtIVA below. Each has its own KeyPress filter and Leave handler.
        /// aceptar, editar and validarImpuestos read them with double.Parse, so their text must
        /// stay a number.
        /// </summary>
        private System.Windows.Forms.TextBox txtIEPS;
        private System.Windows.Forms.TextBox txtIGI;
        private System.Windows.Forms.TextBox txtPRV;
        private System.Windows.Forms.TextBox txtDTA;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Expense boxes, filtered and normalized like the tax boxes. validarDatos does not require
        /// them, but aceptar and editar still parse them, so setLimpiarCampos and their Leave
        /// handlers put "0" in them instead of leaving them empty.
        /// </summary>
        private System.Windows.Forms.TextBox txtManiobras;
        private System.Windows.Forms.TextBox txtHonorarios;
        private System.Windows.Forms.TextBox txtShipper;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Moves the current available invoice to the assigned list through
        /// btnAsignarFacturasPedimento_Click. It is switched off when the available list becomes
        /// empty.
        /// </summary>
        private System.Windows.Forms.Button btnAgregarOC;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Resets amounts, rate and notes through btnLimpiarTcImpuetosGastos_Click. It leaves the
        /// number, the date and both invoice lists alone.
        /// </summary>
        private System.Windows.Forms.Button btnLimpiarCampos;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        /// <summary>
        /// Toolbar whose buttons setHabilitarToolCompleta and setHabilitarToolOpcion turn on and
        /// off as the form's mode changes.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolSubMenuPedimentos;
        private System.Windows.Forms.ToolStripButton toolBtnAgregar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Search text that buscar reads. Pressing Enter in it runs the same search as the button.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox toolTxtCampoBuscar;
        private System.Windows.Forms.ToolStripButton toolBtnBuscar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolBtnEditar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolBtnEliminar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Its caption is &amp;Cerrar in the constructor's state and &amp;Cancelar in every other
        /// mode. No code in this form disables it, so it always offers a way back to the starting
        /// state or out of the form.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolBtnCancelar;
        /// <summary>
        /// toolBtnAceptar_Click routes it to add, update or reset according to opcionUsuario. It
        /// starts disabled in the designer.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolBtnAceptar;
        /// <summary>
        /// Masked as 00-000-00. Its Text keeps the dashes, so Split('-') yields three blocks, and
        /// the middle block is the key that getAduana looks up.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mtxtNumeroPedimento;
        /// <summary>
        /// Bound to dtFD. Its first column, idDoc, is hidden and carries the document id.
        /// </summary>
        private System.Windows.Forms.DataGridView dgFacturasDisponibles;
        /// <summary>
        /// Bound to dtAP. aceptar, editar, procesoCrearCompra and revisarMovimientos read each
        /// row's Cells[0], the hidden iddocc column, as the document id.
        /// </summary>
        private System.Windows.Forms.DataGridView dgFacturasAsignadas;
        private System.Windows.Forms.TextBox txtIVA;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox gbObservaciones;
        private System.Windows.Forms.TextBox txtObservaciones;
        /// <summary>
        /// Purchase button. Within this form, only the branch of setHabilitarToolOpcion reached
        /// from toolBtnBuscar_Click turns it on, so a click always follows a successful search of
        /// an unprocessed record.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbCompra;
        private System.Windows.Forms.Label lblAduana;
        /// <summary>
        /// Shows the city that getAduana returns. frmPedimentos_Load clears its designer text.
        /// </summary>
        private System.Windows.Forms.Label lblCiudadesAduana;
        /// <summary>
        /// Returns the current assigned invoice to the available list. It is switched off when the
        /// assigned list becomes empty.
        /// </summary>
        private System.Windows.Forms.Button btnRegresarOC;
        /// <summary>
        /// Hidden id column of the available grid. Its Name "idDoc" is also the key agregarOC uses
        /// in Cells["idDoc"].
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn idDoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn serie;
        private System.Windows.Forms.DataGridViewTextBoxColumn folio;
        private System.Windows.Forms.DataGridViewTextBoxColumn proveedor;
        /// <summary>
        /// Opens revisarMovimientos with B set to true. buscar turns it on for a found record, and
        /// toolBtnBuscar_Click turns it back off when the record is not processed.
        /// </summary>
        private System.Windows.Forms.Button btnMov;
        /// <summary>
        /// Exchange rate box. Unlike the amount boxes, its KeyPress test is a trial parse and its
        /// Leave handler formats six decimals.
        /// </summary>
        private System.Windows.Forms.TextBox txtTipoCambio;
        private System.Windows.Forms.Label lblTipoCambio;
        /// <summary>
        /// Enabled only by buscar, and only when the loaded pedimento is processed.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolBtnReactivar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// Columns of the assigned grid. Their names end in c, but their DataPropertyName values
        /// match dtFD's column names. regresarOC reads Cells["iddocc"] and the others, while the
        /// bound table keeps the names idDoc, serie, folio and proveedor.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn iddocc;
        private System.Windows.Forms.DataGridViewTextBoxColumn seriec;
        private System.Windows.Forms.DataGridViewTextBoxColumn folioc;
        private System.Windows.Forms.DataGridViewTextBoxColumn proveedorc;

        /// <summary>
        /// Inicializar instancia  de la clase frmPedimentos.
        /// </summary>
        /// <param name="usuario">Usuario que ingresa en la aplicación.</param>
        /// <param name="formatoFechaSQL">Formato de fecha SQL.</param>
        public frmPedimentos(int usuario, string formatoFechaSQL)
        {
            // Assigned before InitializeComponent and without calling setHabilitarToolOpcion. The
            // first screen therefore keeps the designer's states (Editar, Eliminar, Aceptar,
            // Compra and Reactivar disabled), while toolBtnCancelar_Click already treats the form
            // as being in its starting state and closes it.
            this.opcionUsuario = "HSrIUyuSy+M192qTBMioGw==";
            this.objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            this.objFunciones = new clsFunciones();
            // Wait window that ventanaEspera shows and closes.
            this.waitForm = new clsWaitFormFunc();
            this.InitializeComponent();
            this.idUsuario = usuario;
            // Pattern supplied by the caller and used to write dates into the SQL text of aceptar
            // and editar.
            this.formatoFechaSQL = formatoFechaSQL;
            // Short date pattern of the current culture, such as dd/MM/yyyy. buscar uses it for
            // the results grid and inside SQL FORMAT, so the returned date text can be read back
            // with Convert.ToDateTime.
            this.formFecPC = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        /// <summary>
        /// Metodo para configuar el datatable del datagrid de facturas disponibles y el de las asignadas.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void frmPedimentos_Load(object sender, EventArgs e)
        {
            // Clears the placeholder text that the designer gives the label.
            this.lblCiudadesAduana.Text = "";
            // The column names match the grids' DataPropertyName values. The grids therefore bind
            // to these empty tables before any query, and setLimpiarCampos, agregarOC and
            // regresarOC have a table to work on. agregarFacturasDisponibles later swaps in a
            // query result that uses the same aliases.
            this.dtFD = new DataTable();
            this.dtFD.Columns.Add("idDoc", typeof(int));
            this.dtFD.Columns.Add("serie", typeof(string));
            this.dtFD.Columns.Add("folio", typeof(string));
            this.dtFD.Columns.Add("proveedor", typeof(string));
            this.dgFacturasDisponibles.DataSource = this.dtFD;
            // The assigned side uses the same four names, because the assigned grid's columns bind
            // with the same DataPropertyName values as the available grid's.
            this.dtAP = new DataTable();
            this.dtAP.Columns.Add("idDoc", typeof(int));
            this.dtAP.Columns.Add("serie", typeof(string));
            this.dtAP.Columns.Add("folio", typeof(string));
            this.dtAP.Columns.Add("proveedor", typeof(string));
            this.dgFacturasAsignadas.DataSource = this.dtAP;
        }

        /// <summary>
        /// Metodo para dar la apariencia de espera que el sistema esta trabajando.
        /// </summary>
        /// <param name="onOff">true = activa la ventana de espera, false= desactiva la ventana de espera..</param>
        /// <param name="conMens">Indicador para mostrar mensajes en la ventana.</param>
        /// <param name="mensaje">Mensjae que se quiere mostrar.</param>
        private void ventanaEspera(bool onOff, bool conMens = false, string mensaje = "")
        {
            // With onOff set to true, the window is shown owned by this form and receives conMens
            // and mensaje. With false, it is closed.
            if (onOff == true)
            {
                this.waitForm.Show(this, conMens, mensaje);
                // Blocks the calling thread for 1000 ms after the window is shown, before control
                // returns to the caller.
                Thread.Sleep(1000);
            }
            else
            {
                this.waitForm.Close();
            }
        }

        /// <summary>
        /// Metodo para limpiar los campos del form.
        /// </summary>
        public void setLimpiarCampos()
        {
            // Puts the form back to blank values. Amounts become "0" and the rate becomes "1"
            // instead of empty, so later double.Parse calls in aceptar, editar and
            // validarImpuestos never receive an empty string from here.
            this.toolTxtCampoBuscar.Text = "";
            this.mtxtNumeroPedimento.Text = "";
            this.lblCiudadesAduana.Text = "";
            // The date resets to the current moment.
            this.dtpFechaPedimento.Value = DateTime.Now;
            this.txtDTA.Text = "0";
            this.txtPRV.Text = "0";
            this.txtIGI.Text = "0";
            this.txtIEPS.Text = "0";
            this.txtIVA.Text = "0";
            this.txtShipper.Text = "0";
            this.txtHonorarios.Text = "0";
            this.txtManiobras.Text = "0";
            this.txtObservaciones.Text = "";
            this.txtTipoCambio.Text = "1";
            // The tables are null until frmPedimentos_Load runs, hence the null checks. Clear
            // removes the rows but keeps the columns and the grid bindings.
            if ((this.dtFD != null) && (this.dtFD.Rows.Count > 0))
            {
                this.dtFD.Clear();
            }

            if ((this.dtAP != null) && (this.dtAP.Rows.Count > 0))
            {
                this.dtAP.Clear();
            }
        }

        /// <summary>
        /// Metodo para habilitar o deshabilitar los campos del form.
        /// </summary>
        /// <param name="recibeHabilitarCampos">Campos a delcarar true para habilitar campos , false para deshabilitar campos.</param>
        public void setHabilitarCampos(bool recibeHabilitarCampos)
        {
            // Toggles every editable control plus the toolbar search box. setHabilitarToolCompleta
            // also sets that box, so when both are called, the later call decides it.
            this.toolTxtCampoBuscar.Enabled = recibeHabilitarCampos;
            this.mtxtNumeroPedimento.Enabled = recibeHabilitarCampos;
            this.dtpFechaPedimento.Enabled = recibeHabilitarCampos;
            this.txtDTA.Enabled = recibeHabilitarCampos;
            this.txtPRV.Enabled = recibeHabilitarCampos;
            this.txtIGI.Enabled = recibeHabilitarCampos;
            this.txtIEPS.Enabled = recibeHabilitarCampos;
            this.txtIVA.Enabled = recibeHabilitarCampos;
            this.txtShipper.Enabled = recibeHabilitarCampos;
            this.txtHonorarios.Enabled = recibeHabilitarCampos;
            this.txtManiobras.Enabled = recibeHabilitarCampos;
            this.txtTipoCambio.Enabled = recibeHabilitarCampos;
            // The grids are toggled as a whole. agregarFacturasDisponibles and toolBtnEditar_Click
            // may turn them back on individually afterwards.
            this.dgFacturasDisponibles.Enabled = recibeHabilitarCampos;
            this.dgFacturasAsignadas.Enabled = recibeHabilitarCampos;
            this.btnLimpiarCampos.Enabled = recibeHabilitarCampos;
            this.btnMov.Enabled = recibeHabilitarCampos;
            this.btnAgregarOC.Enabled = recibeHabilitarCampos;
            this.btnRegresarOC.Enabled = recibeHabilitarCampos;
            this.txtObservaciones.Enabled = recibeHabilitarCampos;
        }

        /// <summary>
        /// Metodo para habilitar o deshabilitar los botones del toolstrip.
        /// </summary>
        /// <param name="recibeHabilitarToolCompleta">Valor a delcarar true para habilitar toolstrip , false para deshabilitar toolstrip.</param>
        public void setHabilitarToolCompleta(bool recibeHabilitarToolCompleta)
        {
            // Covers the record-action buttons and the search box only. toolBtnCancelar and
            // toolBtnAceptar are left alone, so callers set toolBtnAceptar themselves.
            this.toolBtnAgregar.Enabled = recibeHabilitarToolCompleta;
            this.toolTxtCampoBuscar.Enabled = recibeHabilitarToolCompleta;
            this.toolBtnBuscar.Enabled = recibeHabilitarToolCompleta;
            this.toolBtnEditar.Enabled = recibeHabilitarToolCompleta;
            this.toolBtnEliminar.Enabled = recibeHabilitarToolCompleta;
            this.tsbCompra.Enabled = recibeHabilitarToolCompleta;
            this.toolBtnReactivar.Enabled = recibeHabilitarToolCompleta;
        }

        /// <summary>
        /// Metodo para habilitar los botones del toolstrip de acuerdo a la opción seleccionada.
        /// </summary>
        /// <param name="recibeOpcionUsuario">Recibe la opción del usuario.</param>
        public void setHabilitarToolOpcion(string recibeOpcionUsuario)
        {
            // The mode is stored first, because toolBtnAceptar_Click and toolBtnCancelar_Click
            // branch on opcionUsuario. The values are compared as plain strings, and each one
            // matches at most one of the blocks below.
            this.opcionUsuario = recibeOpcionUsuario;
            // Value passed by toolBtnAgregar_Click. Only Agregar is turned on; every other control
            // keeps whatever state the caller left.
            if (this.opcionUsuario == "L5l3GKwF/+OLAYevxn24RQ==")
            {
                this.toolBtnAgregar.Enabled = true;
            }

            // Value passed after a successful search of an unprocessed record. It turns on search,
            // edit, delete and purchase, and keeps Reactivar off.
            if (this.opcionUsuario == "eUPawFHYftP2UCzNETdczA==")
            {
                this.toolTxtCampoBuscar.Enabled = true;
                this.toolBtnBuscar.Enabled = true;
                this.toolBtnEditar.Enabled = true;
                this.toolBtnEliminar.Enabled = true;
                this.tsbCompra.Enabled = true;
                this.toolBtnReactivar.Enabled = false;
            }

            // Value passed by toolBtnEditar_Click. Editar is the only record action left on, and
            // the caller turns it off again right afterwards.
            if (this.opcionUsuario == "oqosyI4m2YOAIuZFZOadQw==")
            {
                this.toolBtnEditar.Enabled = true;
                this.toolTxtCampoBuscar.Enabled = false;
                this.toolBtnBuscar.Enabled = false;
                this.toolBtnEliminar.Enabled = false;
                this.tsbCompra.Enabled = false;
                this.toolBtnReactivar.Enabled = false;
            }

            // Value passed by toolBtnEliminar_Click. numPedTemp is emptied, so a later number
            // validation has no stored number to compare against.
            if (this.opcionUsuario == "vt2EKUktMOs2wtOfsBWNqQ==")
            {
                this.toolBtnEliminar.Enabled = true;
                this.toolTxtCampoBuscar.Enabled = false;
                this.toolBtnBuscar.Enabled = false;
                this.toolBtnEditar.Enabled = false;
                this.numPedTemp = "";
            }

            // Value assigned in the constructor. It fully resets the title, the Cancel caption,
            // the fields and the toolbar.
            if (this.opcionUsuario == "HSrIUyuSy+M192qTBMioGw==")
            {
                this.Text = "Costeo de pedimentos.";
                this.toolBtnCancelar.Text = "&Cerrar";
                // Clearing comes before disabling. After everything is switched off, only Agregar,
                // the search box and Buscar are turned back on, and Aceptar is forced off.
                this.setLimpiarCampos();
                this.setHabilitarCampos(false);
                this.setHabilitarToolCompleta(false);
                this.toolBtnAgregar.Enabled = true;
                this.toolTxtCampoBuscar.Enabled = true;
                this.toolBtnBuscar.Enabled = true;
                this.toolBtnAceptar.Enabled = false;
                // With numPedTemp empty, mtxtNumeroPedimento_Validating checks any typed number
                // for duplicates during the next add.
                this.numPedTemp = "";
            }
        }

        /// <summary>
        /// Metodo para habilitar la opción de agregar pedimentos en la aplicación.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void toolBtnAgregar_Click(object sender, EventArgs e)
        {
            // The mode is set before loading, so toolBtnAceptar_Click later routes Accept to
            // aceptar.
            this.setHabilitarToolOpcion("L5l3GKwF/+OLAYevxn24RQ==");
            // When no invoice is available, it returns false after already showing a warning, and
            // the form goes straight back to the starting state.
            if (this.agregarFacturasDisponibles() == true)
            {
                // The tooltip is appended to the title, giving "Costeo de pedimentos. Agregar
                // pedimento", because the tooltip begins with a space.
                this.Text = "Costeo de pedimentos." + this.toolBtnAgregar.ToolTipText;
                this.toolBtnCancelar.Text = "&Cancelar";
                this.setHabilitarToolCompleta(false);
                // Fields are enabled after the toolbar is disabled. toolBtnAceptar is turned on
                // separately because neither helper touches it.
                this.setHabilitarCampos(true);
                this.toolBtnAceptar.Enabled = true;
            }
            else
            {
                this.setHabilitarToolOpcion("HSrIUyuSy+M192qTBMioGw==");
            }
        }

        /// <summary>
        /// Metodo para mostra los datos definitivos de un pedimento en la costeo de pedimentos.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void toolBtnBuscar_Click(object sender, EventArgs e)
        {
            // Everything is disabled first, and buscar re-enables only the actions that fit the
            // loaded record.
            this.setHabilitarToolCompleta(false);
            this.setHabilitarCampos(false);
            // buscar returns true only after the user has picked a row in the results dialog.
            if (this.buscar() == true)
            {
                this.Text = "Costeo de pedimentos." + this.toolBtnBuscar.ToolTipText;
                this.toolBtnCancelar.Text = "&Cancelar";

                // Set directly, so a processed record keeps the toolbar buscar left (Reactivar on,
                // other record actions off). The form still no longer counts as being in its
                // starting state, so Cancel resets it instead of closing.
                this.opcionUsuario = "eUPawFHYftP2UCzNETdczA==";
                // For an unprocessed record, setHabilitarToolOpcion re-enables search, edit,
                // delete and purchase. btnMov, which buscar turned on, is switched back off.
                if (this.boolProcesado == false)
                {
                    this.setHabilitarToolOpcion("eUPawFHYftP2UCzNETdczA==");
                    this.btnMov.Enabled = false;
                }
                else
                {
                    // A processed record can show its costed movements through btnMov.
                    this.btnMov.Enabled = true;
                }
            }
            else
            {
                // No match, or no selection in the dialog, returns the form to its starting state.
                this.setHabilitarToolOpcion("HSrIUyuSy+M192qTBMioGw==");
            }
        }

        /// <summary>
        /// Metodo para habilitar la opción de editar pedimentos en la aplicación.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void toolBtnEditar_Click(object sender, EventArgs e)
        {
            // The title shows the edit tooltip, the same way toolBtnAgregar_Click shows the add
            // tooltip.
            this.Text = "Costeo de pedimentos." + this.toolBtnEditar.ToolTipText;
            this.toolBtnCancelar.Text = "&Cancelar";
            // The order matters: the toolbar is cleared, then the edit value turns Editar on, then
            // the fields are enabled.
            this.setHabilitarToolCompleta(false);
            this.setHabilitarToolOpcion("oqosyI4m2YOAIuZFZOadQw==");
            this.setHabilitarCampos(true);
            // Loads available invoices, but the true/false result is dropped. Editing therefore
            // continues even when the warning about no available invoices appears.
            this.obtenerFacturasDisponibles();
            // Keeps the number that buscar loaded, so mtxtNumeroPedimento_Validating skips the
            // duplicate check while the number is unchanged. Without it, the pedimento would be
            // found as a duplicate of itself.
            this.numPedTemp = this.mtxtNumeroPedimento.Text;
            // The grids and Regresar are turned back on because agregarFacturasDisponibles
            // disables Regresar, and disables both grids when there are no available rows.
            this.dgFacturasAsignadas.Enabled = true;
            this.dgFacturasDisponibles.Enabled = true;
            this.btnRegresarOC.Enabled = true;
            // The edit value enabled Editar, so it is turned off here to stop the edit from being
            // started again while it is in progress.
            this.toolBtnEditar.Enabled = false;
            this.toolBtnAceptar.Enabled = true;
        }

        /// <summary>
        /// Metodo para habilitar la opción de eliminar pedimentos en la aplicación.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void toolBtnEliminar_Click(object sender, EventArgs e)
        {
            DialogResult msj;
            // Nothing happens unless the user answers Yes.
            msj = MessageBox.Show("¿Está seguro de eliminar el registro actual?", "Costeo de pedimentos.", System.Windows.Forms.MessageBoxButtons.YesNo);
            if (msj == DialogResult.Yes)
            {
                this.Text = "Costeo de pedimentos." + this.toolBtnEliminar.ToolTipText;
                this.setHabilitarToolCompleta(false);
                // The delete value disables search, Buscar and edit while the record is removed.
                this.setHabilitarToolOpcion("vt2EKUktMOs2wtOfsBWNqQ==");
                this.setHabilitarCampos(false);
                // Uses the idPedimento loaded by the last buscar. eliminar resets the form and
                // shows the confirmation itself.
                this.eliminar(this.idPedimento);
            }
        }

        /// <summary>
        /// Metodo para consultar el último Id de busqueda que fue sincronizado.
        /// </summary>
        /// <param name="recibeResultadoBusqueda">El resultado de la busqueda.</param>
        /// <returns>Id de la última compra sincronizada.</returns>
        public int consultarSincronizado(int recibeResultadoBusqueda)
        {
            // Opens its own connection and stores it in the shared conexion field before the
            // lookup.
            int Busqueda;
            string tabla = "";
            string campo = "";
            string condicion = "";
            this.conexion = this.objFuncionesConexionSQL.doConexionSQL("");
            tabla = "PedimentoXOC";
            campo = "idPedimento";
            // For id 42 the filter reads "idPedimento = 42 and Procesado='1'". The concatenated
            // integer 1 becomes the text 1 inside the quotes.
            condicion = "idPedimento = " + recibeResultadoBusqueda.ToString() + " and Procesado='" + 1 + "'";
            // The result is whatever getSelectQueryId returns for that PedimentoXOC filter.
            Busqueda = this.objFunciones.getSelectQueryId(tabla, campo, condicion, this.conexion);
            // The connection is closed before returning, so the caller receives only the id.
            this.objFuncionesConexionSQL.doCerrarConexionSQL(this.conexion);
            return Busqueda;
        }

        /// <summary>
        /// Metodo para eliminar un pedimento seleccionado.
        /// </summary>
        /// <param name="recibeResultadoBusqueda">El resultado de la búsqueda.</param>
        public void eliminar(int recibeResultadoBusqueda)
        {
            string tabla = "", condicion = "";

            // A local connection shadows the conexion field inside this method.
            SqlConnection conexion = this.objFuncionesConexionSQL.doConexionSQL("");
            // Link rows in PedimentoXOC are deleted before the Pedimento row, so no link is left
            // pointing at an id that no longer exists.
            tabla = "PedimentoXOC";
            condicion = "idPedimento = " + recibeResultadoBusqueda.ToString();
            this.objFunciones.setDeleteQuery(tabla, condicion, conexion);

            tabla = "Pedimento";
            condicion = "idPedimento = " + recibeResultadoBusqueda.ToString();
            this.objFunciones.setDeleteQuery(tabla, condicion, conexion);
            this.objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            // The reset runs before the message, so the form is already blank when the user sees
            // it.
            this.setHabilitarToolOpcion("HSrIUyuSy+M192qTBMioGw==");
            MessageBox.Show("El pedimento se ha eliminado satisfactoriamente.", "Costeo de pedimentos.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Metodo para agregar las facturas disponibles al datagridview de facturas disponibles.
        /// </summary>
        /// <returns>True si hay facturas disponibles, false si no hay.</returns>
        public bool agregarFacturasDisponibles()
        {
            string tabla = "", campo = "", condicion = "";

            this.conexion = this.objFuncionesConexionSQL.doConexionSQL("");
            // The left joins keep a FacturaTemporal row even when no MovimientosDocumento or
            // Proveedor row matches; proveedor is then null.
            tabla = "FacturaTemporal ft left join MovimientosDocumento md on ft.IdDocumento=md.idDocumento left join Proveedor p on md.IdCliente=p.IdProveedor";
            // The aliases must equal the grid columns' DataPropertyName values and the Cells[...]
            // keys that agregarOC reads.
            campo = "ft.IdDocumento as idDoc, ft.Serie as serie, ft.Folio as folio, p.Nombre as proveedor";
            // Lists only rows whose IdPedimento is negative and whose IdDocumento is not 0, sorted
            // by serie and then folio, both descending.
            condicion = "IdPedimento < 0 and ft.IdDocumento != 0 order by 2 desc, 3 desc";
            // dtTemp is shared with obtenerParametrosFacturasAsignadas and serves only to hand the
            // result over to dtFD or dtAP.
            this.dtTemp = this.objFuncionesSQL.MSSQLgetSelectQueryDT(tabla, campo, condicion, this.conexion);
            this.objFuncionesConexionSQL.doCerrarConexionSQL(this.conexion);

            if ((this.dtTemp != null) && (this.dtTemp.Rows.Count > 0))
            {
                // The query result replaces the table built in frmPedimentos_Load and the grid is
                // re-bound to it. agregarOC and regresarOC then work on this new table.
                this.dtFD = this.dtTemp;
                this.dgFacturasDisponibles.DataSource = this.dtFD;
                // Columns size to the displayed cells while there are rows. Fill mode is restored
                // by toolBtnCancelar_Click or when a list becomes empty.
                this.dgFacturasDisponibles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                this.btnAgregarOC.Enabled = true;
                // Regresar stays off until btnAsignarFacturasPedimento_Click moves a row into the
                // assigned list.
                this.btnRegresarOC.Enabled = false;
                this.dgFacturasDisponibles.Enabled = true;
                return true;
            }
            else
            {
                // With no rows, the existing dtFD is kept, the move buttons and both grids are
                // disabled, and the caller receives false.
                this.btnAgregarOC.Enabled = false;
                this.btnRegresarOC.Enabled = false;
                this.dgFacturasDisponibles.Enabled = false;
                this.dgFacturasAsignadas.Enabled = false;
                MessageBox.Show("En este momento no tiene facturas disponibles.", "Costeo de pedimentos.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

            return false;
        }

        /// <summary>
        /// Metodo para aceptar la carga de información de un nuevo pedimento.
        /// </summary>
        public void aceptar()
        {
            string tabla = "", columnas = "", valores = "";
            this.conexion = this.objFuncionesConexionSQL.doConexionSQL("");

            // Funcion para asignar el numero de pedimento
            int Busqueda = this.objFunciones.doObtenerMaximo("Pedimento", "idPedimento", this.conexion) + 1;

            // The new id is the current maximum plus one, so 41 becomes 42. The same id is reused
            // for every PedimentoXOC row below.
            tabla = "Pedimento";
            columnas = "idPedimento, NPedimento, FechaPedimento, TipoCambio, DTA, PRV, IGI, IEPS, IVA, Shipper, Honorarios, Maniobras, FechaCaptura, IdUsuario, Observaciones";
            // Single quotes in text fields are doubled for the SQL literal, so a'b is written as
            // a''b. Both dates use formatoFechaSQL, and each amount goes through double.Parse and
            // ToString. FechaCaptura is today and IdUsuario is the user given to the constructor.
            valores = Busqueda.ToString() + ",'" + this.mtxtNumeroPedimento.Text.Replace("'", "''") + "','" + this.dtpFechaPedimento.Value.ToString(this.formatoFechaSQL) + "'," + double.Parse(this.txtTipoCambio.Text).ToString() + "," + double.Parse(this.txtDTA.Text).ToString() + "," + double.Parse(this.txtPRV.Text).ToString() + "," + double.Parse(this.txtIGI.Text).ToString() + "," + double.Parse(this.txtIEPS.Text).ToString() + "," + double.Parse(this.txtIVA.Text).ToString() + "," + double.Parse(this.txtShipper.Text).ToString() + "," + double.Parse(this.txtHonorarios.Text).ToString() + "," + double.Parse(this.txtManiobras.Text).ToString() + ",'" + System.DateTime.Today.ToString(this.formatoFechaSQL) + "'," + this.idUsuario.ToString() + ",'" + this.txtObservaciones.Text.Replace("'", "''") + "'";
            // The header row is inserted first, so its id exists before the link rows are written.
            this.objFunciones.setInsertQuery(tabla, columnas, valores, this.conexion);

            // One PedimentoXOC row is written per assigned invoice, using the hidden first cell as
            // the id. The Accept path calls validarDatos first, which requires at least one
            // assigned row.
            tabla = "PedimentoXOC";
            columnas = "idPedimento, idOC";
            foreach (DataGridViewRow drr in this.dgFacturasAsignadas.Rows)
            {
                // With id 42 and document 105, the values text is "42,105".
                valores = Busqueda.ToString() + "," + drr.Cells[0].Value.ToString() + "";
                this.objFunciones.setInsertQuery(tabla, columnas, valores, this.conexion);
            }

            this.objFuncionesConexionSQL.doCerrarConexionSQL(this.conexion);
            // The form is reset before the success message is shown.
            this.setHabilitarToolOpcion("HSrIUyuSy+M192qTBMioGw==");
            MessageBox.Show("El pedimento se ha agregado satisfactoriamente.", "Costeo de pedimentos.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Funcion para buscar un pedimento capturado.
        /// </summary>
        /// <returns>True si hay algún pedimento que coindica con el parámetro de búsqueda, false premite ningún pedimento en la búsqueda.</returns>
        public bool buscar()
        {
            bool encontre = false;
            // condicion starts as "1 = 1" so the ORDER BY can still be appended when the search
            // box is empty. In that case every pedimento is listed, processed or not.
            string tabla = "", campo = "", condicion = "1 = 1", valorPedimento = this.toolTxtCampoBuscar.Text;

            DataTable dt = new DataTable();
            this.conexion = this.objFuncionesConexionSQL.doConexionSQL("");
            tabla = "Pedimento";
            campo = "idPedimento, NPedimento, FechaPedimento";
            if (!this.toolTxtCampoBuscar.Text.Equals(""))
            {
                // With search text, only processed pedimentos whose number contains that text are
                // listed. Single quotes in the text are doubled.
                condicion = "Procesado = 'True' and NPedimento like '%" + valorPedimento.Replace("'", "''") + "%'";
            }

            // Orders by the third selected column, FechaPedimento, newest first.
            condicion = condicion + " order by 3 desc";

            dt = this.objFuncionesSQL.MSSQLgetSelectQueryDT(tabla, campo, condicion, this.conexion);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Comprobar cuanto resultados hay
                frmResultadoConsulta frmResultados = new frmResultadoConsulta(2);
                // The results dialog receives the rows and the user's date pattern for display.
                frmResultados.setActualziarGrid(dt, this.formFecPC);
                // The dialog is modal, so the selected id is read only after it closes.
                frmResultados.ShowDialog();
                // A value of 0 means nothing was chosen; buscar then returns false without loading
                // anything.
                this.idPedimento = frmResultados.getIdBusqueda();
                if (this.idPedimento != 0)
                {
                    tabla = "Pedimento";
                    // FORMAT renders the date with formFecPC, so Convert.ToDateTime in
                    // obtenerParametrosPedimento reads it in the same culture. The column order is
                    // fixed because obtenerParametrosPedimento reads the columns by index 0 to 12.
                    campo = "NPedimento, FORMAT(FechaPedimento, '" + this.formFecPC + "') as FechaPedimento, DTA, PRV, IGI, IEPS, IVA, Shipper, Honorarios, Maniobras,TipoCambio,Observaciones,Procesado";
                    condicion = "idPedimento = " + this.idPedimento.ToString();
                    DataTable dtInfoPedimento = this.objFuncionesSQL.MSSQLgetSelectQueryDT(tabla, campo, condicion, this.conexion);
                    if (dtInfoPedimento != null && dtInfoPedimento.Rows.Count > 0)
                    {
                        // Fills the fields and sets boolProcesado, which the block below depends
                        // on.
                        this.obtenerParametrosPedimento(dtInfoPedimento);
                    }

                    // Funcion para obtener los parametros de las facturas seleccionadas.
                    this.obtenerParametrosFacturasAsignadas(this.idPedimento);

                    // A processed record is read-only here: edit, delete, purchase and accept are
                    // turned off, and only Reactivar is offered.
                    if (this.boolProcesado == true)
                    {
                        this.toolBtnEditar.Enabled = false;
                        this.toolBtnEliminar.Enabled = false;
                        this.tsbCompra.Enabled = false;
                        this.toolBtnAceptar.Enabled = false;
                        this.toolBtnReactivar.Enabled = true;
                    }

                    // btnMov is turned on for any found record. toolBtnBuscar_Click turns it off
                    // again when the record is not processed.
                    this.btnMov.Enabled = true;
                    encontre = true;
                }
            }
            else
            {
                // An empty result also resets the form to its starting state.
                this.setHabilitarToolOpcion("HSrIUyuSy+M192qTBMioGw==");
            }

            // Closes the connection currently held in the conexion field.
            this.objFuncionesConexionSQL.doCerrarConexionSQL(this.conexion);
            return encontre;
        }

        /// <summary>
        /// Metodo para obtener los parámetros de la facturas asignadas al pedimentos encontrado.
        /// </summary>
        /// <param name="recibeResultadoBusqueda">icPedimento seleccionado.</param>
        public void obtenerParametrosFacturasAsignadas(int recibeResultadoBusqueda)
        {
            string tabla = "", campo = "", condicion = "";

            // The inner join means only links whose document still has a FacturaTemporal row are
            // shown.
            tabla = " PedimentoXOC AS pcc INNER JOIN FacturaTemporal AS ft ON ft.IdDocumento = pcc.idDocumento";
            // Uses the same aliases as the available list, so the assigned grid's columns bind.
            campo = "ft.IdDocumento as idDoc, ft.Serie as serie, ft.Folio as folio, ft.Proveedor as proveedor";
            condicion = "pcc.idPedimento = " + recibeResultadoBusqueda.ToString();
            this.conexion = this.objFuncionesConexionSQL.doConexionSQL("");
            // Opens and closes its own connection, storing it in the shared conexion field.
            this.dtTemp = this.objFuncionesSQL.MSSQLgetSelectQueryDT(tabla, campo, condicion, this.conexion);
            this.objFuncionesConexionSQL.doCerrarConexionSQL(this.conexion);
            if ((this.dtTemp != null) && (this.dtTemp.Rows.Count > 0))
            {
                // The table is replaced only when rows come back. Otherwise dtAP and the grid stay
                // as they were.
                this.dtAP = this.dtTemp;
                this.dgFacturasAsignadas.Enabled = true;
                this.dgFacturasAsignadas.DataSource = this.dtAP;
                this.dgFacturasAsignadas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            }
        }

        /// <summary>
        /// Metodo para obtener las facturas disponibles
        /// </summary>
        public void obtenerFacturasDisponibles()
        {
            // Forwards to agregarFacturasDisponibles and discards its true/false result.
            this.agregarFacturasDisponibles();
        }

        /// <summary>
        /// Metodo para obtener los parámetros de un pedimento para mostrarlos.
        /// </summary>
        /// <param name="dtInfoPedimento">Tabla que muestra la información del pedimento seleccionado.</param>
        public void obtenerParametrosPedimento(DataTable dtInfoPedimento)
        {
            // Reads values by their position in the column list that buscar builds. An empty
            // number leaves the number box and the aduana label unchanged.
            if (!dtInfoPedimento.Rows[0][0].ToString().Equals(""))
            {
                this.mtxtNumeroPedimento.Text = dtInfoPedimento.Rows[0][0].ToString();
                // "21-470-12" splits into "21", "470" and "12", and block 1 is the aduana key.
                string[] bloquePedimento = this.mtxtNumeroPedimento.Text.Split('-');
                this.lblCiudadesAduana.Text = this.getAduana(bloquePedimento[1]);
            }

            // Parses, with the current culture, the text that FORMAT produced using formFecPC.
            this.dtpFechaPedimento.Value = Convert.ToDateTime(dtInfoPedimento.Rows[0][1].ToString());
            // Amounts are shown with four decimals, matching the Leave handlers, so 12.5 becomes
            // "12.5000".
            this.txtDTA.Text = double.Parse(dtInfoPedimento.Rows[0][2].ToString()).ToString("F4");
            this.txtPRV.Text = double.Parse(dtInfoPedimento.Rows[0][3].ToString()).ToString("F4");
            this.txtIGI.Text = double.Parse(dtInfoPedimento.Rows[0][4].ToString()).ToString("F4");
            this.txtIEPS.Text = double.Parse(dtInfoPedimento.Rows[0][5].ToString()).ToString("F4");
            this.txtIVA.Text = double.Parse(dtInfoPedimento.Rows[0][6].ToString()).ToString("F4");
            this.txtShipper.Text = double.Parse(dtInfoPedimento.Rows[0][7].ToString()).ToString("F4");
            this.txtHonorarios.Text = double.Parse(dtInfoPedimento.Rows[0][8].ToString()).ToString("F4");
            this.txtManiobras.Text = double.Parse(dtInfoPedimento.Rows[0][9].ToString()).ToString("F4");
            // The rate is shown with six decimals, as txtTipoCambio_Leave does.
            this.txtTipoCambio.Text = double.Parse(dtInfoPedimento.Rows[0][10].ToString()).ToString("F6");
            this.txtObservaciones.Text = dtInfoPedimento.Rows[0][11].ToString();
            // A bit column converts to "True" or "False". Anything other than "True", including an
            // empty value, counts as not processed.
            this.boolProcesado = dtInfoPedimento.Rows[0][12].ToString().Equals("True");
        }

        /// <summary>
        /// Metodo para obtner las etiquetas de confirmado de la busqueda actual.
        /// </summary>
        /// <param name="Busqueda">El número de búsqueda actual.</param>
        /// <param name="cnx">Manejador de la conexión actual</param>
        public void ObtenerEtiquetas(int Busqueda, SqlConnection cnx)
        {
            string blancoCnf = "";
            string blancoNs = "";
            string blancoValor = "";
            string blancoCosteo = "";
            string blancoProcesado = "";

            // Each column is fetched with its own single-value query on the connection the caller
            // passes. The method neither opens nor closes that connection.
            blancoCnf = this.objFunciones.getSelectQueryString("Pedimento", "Confirmado", "idPedimento = " + Busqueda.ToString(), cnx);
            blancoNs = this.objFunciones.getSelectQueryString("Pedimento", "Ns", "idPedimento = " + Busqueda.ToString(), cnx);
            blancoValor = this.objFunciones.getSelectQueryString("Pedimento", "Val_Mon", "idPedimento = " + Busqueda.ToString(), cnx);
            blancoCosteo = this.objFunciones.getSelectQueryString("Pedimento", "Costeo", "idPedimento = " + Busqueda.ToString(), cnx);
            blancoProcesado = this.objFunciones.getSelectQueryString("Pedimento", "Procesado", "idPedimento = " + Busqueda.ToString(), cnx);
        }

        /// <summary>
        /// Metodo para validar los datos al agregar o editar un pedimento.
        /// </summary>
        /// <returns>True si  los datos son correctos, false si no.</returns>
        public bool validarDatos()
        {
            // noValido stays true while the data passes. Any failed check sets it to false, and
            // that value is returned.
            bool noValido = true;

            // Nothing typed in the 00-000-00 mask; its empty text ends without blanks under Mono.
            if (this.mtxtNumeroPedimento.MaskedTextProvider.AssignedEditPositionCount == 0)
            {
                noValido = false;
            }

            // At least one invoice must be assigned.
            if (this.dgFacturasAsignadas.RowCount == 0)
            {
                noValido = false;
            }

            // Only the five taxes and the exchange rate must be non-empty; the three expense boxes
            // are not checked here.
            if ((this.txtDTA.Text.Equals("") || this.txtPRV.Text.Equals("") || this.txtIGI.Text.Equals("") || this.txtIEPS.Text.Equals("") || this.txtIVA.Text.Equals("")) || this.txtTipoCambio.Text.Equals(""))
            {
                noValido = false;
            }

            return noValido;
        }

        /// <summary>
        /// Metodo para ver si hay algún impuesto en el pedimento establecido.
        /// </summary>
        /// <returns>True si al menos hay un impuesto establecido, false si no hay ninguno.</returns>
        public bool validarImpuestos()
        {
            // Returns true as soon as one of the nine values parses to non-zero. If everything is
            // zero except IVA "16.0000", the result becomes true at the IVA check, and the
            // noValido test skips parsing the remaining boxes.
            bool noValido = false;
            if (noValido == false && double.Parse(this.txtDTA.Text) != 0)
            {
                noValido = true;
            }

            if (noValido == false && double.Parse(this.txtPRV.Text) != 0)
            {
                noValido = true;
            }

            if (noValido == false && double.Parse(this.txtIGI.Text) != 0)
            {
                noValido = true;
            }

            if (noValido == false && double.Parse(this.txtIEPS.Text) != 0)
            {
                noValido = true;
            }

            if (noValido == false && double.Parse(this.txtIVA.Text) != 0)
            {
                noValido = true;
            }

            if (noValido == false && double.Parse(this.txtShipper.Text) != 0)
            {
                noValido = true;
            }

            if (noValido == false && double.Parse(this.txtHonorarios.Text) != 0)
            {
                noValido = true;
            }

            if (noValido == false && double.Parse(this.txtManiobras.Text) != 0)
            {
                noValido = true;
            }

            // The exchange rate is included in the check, alongside the taxes and expenses.
            if (noValido == false && double.Parse(this.txtTipoCambio.Text) != 0)
            {
                noValido = true;
            }

            // If all nine values are zero, the result is false.
            return noValido;
        }

        /// <summary>
        /// Metodo para editar un pedimento seleccionado.
        /// </summary>
        /// <param name="recibeResultadoBusqueda">El resultado de la búsqueda.</param>
        public void editar(int recibeResultadoBusqueda)
        {
            string tabla = "", campo = "", condicion = "", valor = "";
            // Uses a local connection, not the conexion field.
            SqlConnection conexion = this.objFuncionesConexionSQL.doConexionSQL("");
            tabla = "Pedimento";
            // Uses the same quote doubling and number formatting as aceptar. idPedimento,
            // FechaCaptura and IdUsuario are not changed.
            campo = "NPedimento='" + this.mtxtNumeroPedimento.Text.Replace("'", "''") + "', FechaPedimento='" + this.dtpFechaPedimento.Value.ToString(this.formatoFechaSQL) + "', DTA=" + double.Parse(this.txtDTA.Text).ToString() + ", PRV=" + double.Parse(this.txtPRV.Text).ToString() + ", IGI=" + double.Parse(this.txtIGI.Text).ToString() + ", IEPS=" + double.Parse(this.txtIEPS.Text).ToString() + ", IVA=" + double.Parse(this.txtIVA.Text).ToString() + ", Shipper=" + double.Parse(this.txtShipper.Text).ToString() + ", Honorarios =" + double.Parse(this.txtHonorarios.Text).ToString() + ",Maniobras=" + double.Parse(this.txtManiobras.Text).ToString() + ",TipoCambio=" + double.Parse(this.txtTipoCambio.Text).ToString() + ", Observaciones='" + this.txtObservaciones.Text.Replace("'", "''") + "'";
            condicion = "idPedimento = " + recibeResultadoBusqueda.ToString();
            this.objFuncionesSQL.MSSQLsetUpdateQuery(tabla, campo, condicion, conexion);
            // Links are replaced as a whole. Every PedimentoXOC row of the pedimento is deleted
            // and the assigned grid is inserted again, so removed invoices drop out and new ones
            // are added.
            tabla = "PedimentoXOC";
            condicion = "idPedimento = " + recibeResultadoBusqueda.ToString();
            this.objFunciones.setDeleteQuery(tabla, condicion, conexion);
            tabla = "PedimentoXOC";
            campo = "idPedimento, idOC";
            if (this.dgFacturasAsignadas.Rows.Count > 0)
            {
                foreach (DataGridViewRow drr in this.dgFacturasAsignadas.Rows)
                {
                    valor = drr.Cells[0].Value.ToString();
                    // condicion is reused to hold the values text, such as "42,105".
                    condicion = recibeResultadoBusqueda.ToString() + "," + valor + "";
                    this.objFunciones.setInsertQuery(tabla, campo, condicion, conexion);
                }
            }

            this.objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            // The form is reset before the message, as in aceptar.
            this.setHabilitarToolOpcion("HSrIUyuSy+M192qTBMioGw==");
            MessageBox.Show("El pedimento se ha editado satisfactoriamente.", "Costeo de pedimentos.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Metodo que guarda un nuevo pedimento cargado en las tablas Pedimento y PedimentoXOC.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void toolBtnAceptar_Click(object sender, EventArgs e)
        {
            // Dispatches on the mode set by the toolbar handlers. The delete value has no case, so
            // Accept does nothing in that mode.
            switch (this.opcionUsuario)
            {
                // The constructor's value closes the form, the same as toolBtnCancelar_Click does
                // in that state.
                case "HSrIUyuSy+M192qTBMioGw==":
                    this.Close();
                    break;
                // Add mode: the fields are validated, then aceptar inserts the record.
                case "L5l3GKwF/+OLAYevxn24RQ==":
                    if (!this.validarDatos())
                    {
                        MessageBox.Show("Faltan datos en la información del pedimento, favor de revisar.", "Costeo de pedimentos.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    else
                    {
                        this.aceptar();
                    }

                    break;
                // Edit mode: the same validation runs, then editar updates the id that buscar
                // loaded.
                case "oqosyI4m2YOAIuZFZOadQw==":
                    if (!this.validarDatos())
                    {
                        MessageBox.Show("Faltan datos en la información del pedimento, favor de revisar.", "Costeo de pedimentos.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    else
                    {
                        this.editar(this.idPedimento);
                    }

                    break;
                // Search mode: Accept only returns the form to its starting state.
                case "eUPawFHYftP2UCzNETdczA==":
                    this.setHabilitarToolOpcion("HSrIUyuSy+M192qTBMioGw==");
                    break;
            }
        }

        /// <summary>
        /// Metodo para cancelar un cambio del formulario de la costeo de pedimentos.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void toolBtnCancelar_Click(object sender, EventArgs e)
        {
            // In the starting state, the button reads &Cerrar and closes the form.
            if (this.opcionUsuario.Equals("HSrIUyuSy+M192qTBMioGw=="))
            {
                this.Close();
            }
            else
            {
                // Otherwise, the loaded record is forgotten before the reset, so idPedimento,
                // boolProcesado and numPedTemp do not carry over to the next search or add.
                this.idPedimento = 0;
                this.boolProcesado = false;
                this.numPedTemp = "";
                this.setHabilitarToolOpcion("HSrIUyuSy+M192qTBMioGw==");
                // Fill mode is restored because agregarFacturasDisponibles,
                // obtenerParametrosFacturasAsignadas and the move handlers switch the grids to
                // DisplayedCells.
                this.dgFacturasDisponibles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                this.dgFacturasAsignadas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
        }

        /// <summary>
        /// Metodo para limpiar los campos de DTA,PRV,IGI,IEPS,IVA,Shipper,Honorarios y Maniobras.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void btnLimpiarTcImpuetosGastos_Click(object sender, EventArgs e)
        {
            // Applies the same defaults as setLimpiarCampos to the amounts, rate and notes. The
            // number, the date and the invoice lists stay as they are.
            this.txtDTA.Text = "0";
            this.txtPRV.Text = "0";
            this.txtIGI.Text = "0";
            this.txtIEPS.Text = "0";
            this.txtIVA.Text = "0";
            this.txtShipper.Text = "0";
            this.txtHonorarios.Text = "0";
            this.txtManiobras.Text = "0";
            this.txtTipoCambio.Text = "1";
            this.txtObservaciones.Text = "";
        }

        /// <summary>
        /// Metodo para solo permitir solo valores numéricos enteros o con decimales.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtDTA_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is always let through so the user can delete digits
            // even when the decimal limit has been reached.
            if (e.KeyChar == (char)Keys.Back)
            {
                // Setting Handled to false lets the key reach the text box; setting it to true
                // drops the key.
                e.Handled = false;
            }
            else
            {
                // Scans the whole current text, not the caret position. dec starts counting at the
                // dot itself, so with "3.123456" the sixth decimal reaches 6 and every key except
                // Backspace is refused, while "3.12345" still accepts one more digit. txtDTA_Leave
                // later rounds "3.123456" to "3.1235".
                bool puntoActivo = false;
                    int dec = 0;
                    for (int x = 0; x < this.txtDTA.Text.Length; x++)
                    {
                        if (this.txtDTA.Text[x] == '.')
                        puntoActivo = true;
                        if (puntoActivo && dec++ >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }

                    // Digits pass. A dot passes only while puntoActivo is false, so a second dot
                    // is refused. Any other key, including minus, comma and Enter, is dropped.
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = puntoActivo;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Metodo para comprobar que el txtDTA no quede vacio.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtDTA_Leave(object sender, EventArgs e)
        {
            // Runs when focus leaves the box, so the normalized text is what aceptar and editar
            // later parse.
            if (this.txtDTA.Text.Trim('.').Equals(""))
            {
                this.txtDTA.Text = "0";
            }
            else
            {
                // Values are normalized to four decimals, so "12.5" becomes "12.5000". An empty
                // field or a lone "." becomes "0" so later double.Parse calls do not fail.
                this.txtDTA.Text = double.Parse(this.txtDTA.Text).ToString("F4");
            }
        }

        /// <summary>
        /// Metodo para solo permitir solo valores numéricos enteros o con decimales.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtPRV_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                // Same decimal-limit scan as txtDTA_KeyPress, run over txtPRV's text. Once six
                // decimals are present, every further key except Backspace is refused.
                bool puntoActivo = false;
                    int dec = 0;
                    for (int x = 0; x < this.txtPRV.Text.Length; x++)
                    {
                        if (this.txtPRV.Text[x] == '.')
                        puntoActivo = true;
                        if (puntoActivo && dec++ >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }

                    // Digits pass, a second dot is refused, and all other keys are dropped.
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = puntoActivo;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Metodo para comprobar que el txtPRV no quede vacio.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtPRV_Leave(object sender, EventArgs e)
        {
            // Blank text or a lone dot becomes "0". Anything else is re-rendered with four
            // decimals, so "7" becomes "7.0000".
            if (this.txtPRV.Text.Trim('.').Equals(""))
            {
                this.txtPRV.Text = "0";
            }
            else
            {
                this.txtPRV.Text = double.Parse(this.txtPRV.Text).ToString("F4");
            }
        }

        /// <summary>
        /// Metodo para solo permitir solo valores numéricos enteros o con decimales.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtIGI_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                // Same scan as the other amount boxes. Because it ignores where the caret is, with
                // six decimals present even digits typed before the dot are refused, such as in
                // "12.123456".
                bool puntoActivo = false;
                    int dec = 0;
                    for (int x = 0; x < this.txtIGI.Text.Length; x++)
                    {
                        if (this.txtIGI.Text[x] == '.')
                        puntoActivo = true;
                        if (puntoActivo && dec++ >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }

                    // Digits pass, a dot passes only when the text has none yet, and everything
                    // else is refused.
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = puntoActivo;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Metodo para comprobar que el txtIGI no quede vacio.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtIGI_Leave(object sender, EventArgs e)
        {
            // Only a dot on its own trims to empty. ".5" therefore parses as 0.5 and becomes
            // "0.5000".
            if (this.txtIGI.Text.Trim('.').Equals(""))
            {
                this.txtIGI.Text = "0";
            }
            else
            {
                this.txtIGI.Text = double.Parse(this.txtIGI.Text).ToString("F4");
            }
        }

        /// <summary>
        /// Metodo para solo permitir solo valores numéricos enteros o con decimales.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtIEPS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                // Same six-decimal scan, applied to txtIEPS.
                bool puntoActivo = false;
                    int dec = 0;
                    for (int x = 0; x < this.txtIEPS.Text.Length; x++)
                    {
                        if (this.txtIEPS.Text[x] == '.')
                        puntoActivo = true;
                        if (puntoActivo && dec++ >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }

                    // The same key rules as the other amount boxes: digits, one dot, nothing else.
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = puntoActivo;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Metodo para comprobar que el txtIEPS no quede vacio.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtIEPS_Leave(object sender, EventArgs e)
        {
            // Trim('.') is used only to test for blankness; the untrimmed text is what gets
            // parsed, so "8." becomes "8.0000".
            if (this.txtIEPS.Text.Trim('.').Equals(""))
            {
                this.txtIEPS.Text = "0";
            }
            else
            {
                this.txtIEPS.Text = double.Parse(this.txtIEPS.Text).ToString("F4");
            }
        }

        /// <summary>
        /// Metodo para solo permitir solo valores numéricos enteros o con decimales.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtIVA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                // Same six-decimal scan, applied to txtIVA's text.
                bool puntoActivo = false;
                    int dec = 0;
                    for (int x = 0; x < this.txtIVA.Text.Length; x++)
                    {
                        if (this.txtIVA.Text[x] == '.')
                        puntoActivo = true;
                        if (puntoActivo && dec++ >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }

                    // Digits and a single dot are accepted; letters, signs and separators are
                    // dropped.
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = puntoActivo;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Metodo para comprobar que el txtIVA no quede vacio.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtIVA_Leave(object sender, EventArgs e)
        {
            // Blank text or a lone dot becomes "0". Otherwise the value is shown with four
            // decimals, as obtenerParametrosPedimento also shows it.
            if (this.txtIVA.Text.Trim('.').Equals(""))
            {
                this.txtIVA.Text = "0";
            }
            else
            {
                this.txtIVA.Text = double.Parse(this.txtIVA.Text).ToString("F4");
            }
        }

        /// <summary>
        /// Metodo para solo permitir solo valores numéricos enteros o con decimales.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtShipper_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                // Same six-decimal scan, applied to txtShipper.
                bool puntoActivo = false;
                    int dec = 0;
                    for (int x = 0; x < this.txtShipper.Text.Length; x++)
                    {
                        if (this.txtShipper.Text[x] == '.')
                        puntoActivo = true;
                        if (puntoActivo && dec++ >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }

                    // Only digits and one dot reach the box.
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = puntoActivo;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Metodo para comprobar que el txtShipper no quede vacio.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtShipper_Leave(object sender, EventArgs e)
        {
            // Normalizes to four decimals, so "250" becomes "250.0000", or to "0" when the box is
            // blank.
            if (this.txtShipper.Text.Trim('.').Equals(""))
            {
                this.txtShipper.Text = "0";
            }
            else
            {
                this.txtShipper.Text = double.Parse(this.txtShipper.Text).ToString("F4");
            }
        }

        /// <summary>
        /// Metodo para solo permitir solo valores numéricos enteros o con decimales.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtHonorarios_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                // Same six-decimal scan, applied to txtHonorarios.
                bool puntoActivo = false;
                    int dec = 0;
                    for (int x = 0; x < this.txtHonorarios.Text.Length; x++)
                    {
                        if (this.txtHonorarios.Text[x] == '.')
                        puntoActivo = true;
                        if (puntoActivo && dec++ >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }

                    // Digits pass, a repeated dot is refused, and other keys are dropped.
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = puntoActivo;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Metodo para comprobar que el txtHonorarios no quede vacio.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtHonorarios_Leave(object sender, EventArgs e)
        {
            // Normalizes to four decimals, or to "0" for blank text or a lone dot.
            if (this.txtHonorarios.Text.Trim('.').Equals(""))
            {
                this.txtHonorarios.Text = "0";
            }
            else
            {
                this.txtHonorarios.Text = double.Parse(this.txtHonorarios.Text).ToString("F4");
            }
        }

        /// <summary>
        /// Metodo para solo permitir solo valores numéricos enteros o con decimales.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtManiobras_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                // Same six-decimal scan, applied to txtManiobras.
                bool puntoActivo = false;
                    int dec = 0;
                    for (int x = 0; x < this.txtManiobras.Text.Length; x++)
                    {
                        if (this.txtManiobras.Text[x] == '.')
                        puntoActivo = true;
                        if (puntoActivo && dec++ >= 6)
                        {
                            e.Handled = true;
                            return;
                        }
                    }

                    // Digits pass, a repeated dot is refused, and other keys are dropped.
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = puntoActivo;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Metodo para comprobar que el txtManiobras no quede vacio.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtManiobras_Leave(object sender, EventArgs e)
        {
            // Normalizes to four decimals, or to "0" for blank text or a lone dot, so aceptar and
            // editar can parse it.
            if (this.txtManiobras.Text.Trim('.').Equals(""))
            {
                this.txtManiobras.Text = "0";
            }
            else
            {
                this.txtManiobras.Text = double.Parse(this.txtManiobras.Text).ToString("F4");
            }
        }

        /// <summary>
        /// Metodo para solo permitir solo valores numéricos enteros o con decimales.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtTipoCambio_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // A key is accepted only if the text with that key appended at the end still
                // parses as a double. "17." plus '5' gives "17.5" and passes; "17.5" plus '.'
                // fails and is refused; a dot typed into an empty box is refused because "." does
                // not parse.
                double.Parse(this.txtTipoCambio.Text + e.KeyChar.ToString());
                e.Handled = false;
            }
            catch (Exception)
            {
                // Backspace appended to the text does not parse, so the catch is where Backspace
                // is let through.
                if (e.KeyChar == (char)Keys.Back)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Metodo para comprobar que el txtTipoCambio no quede vacio.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtTipoCambio_Leave(object sender, EventArgs e)
        {
            // An empty, lone "." or zero exchange rate is reset to 1. Other values are shown with six
            // decimals, so 17.5 becomes "17.500000".
            if (this.txtTipoCambio.Text.Trim('.').Equals("") || double.Parse(this.txtTipoCambio.Text) == 0)
            {
                this.txtTipoCambio.Text = "1";
            }
            else
            {
                this.txtTipoCambio.Text = double.Parse(this.txtTipoCambio.Text).ToString("F6");
            }
        }

        /// <summary>
        /// Metodo para agregar las facturas a un pedimento.
        /// </summary>
        public void agregarOC()
        {
            // Adds to dtAP before removing from dtFD, because the values come from the available
            // grid's CurrentRow, which would point at a different row once the source row is gone.
            // idDoc and folio must hold integer text, or int.Parse throws before anything is
            // added.
            this.dtAP.Rows.Add(new object[] {
                int.Parse(this.dgFacturasDisponibles.CurrentRow.Cells["idDoc"].Value.ToString()),
                this.dgFacturasDisponibles.CurrentRow.Cells["serie"].Value.ToString(),
                int.Parse(this.dgFacturasDisponibles.CurrentRow.Cells["folio"].Value.ToString()),
                this.dgFacturasDisponibles.CurrentRow.Cells["proveedor"].Value.ToString()
            });
            // The id is read again from CurrentRow, which is still the moved row, and
            // eliminarRenglonDT deletes it from dtFD; the bound grid follows the table.
            this.eliminarRenglonDT(this.dtFD, this.dgFacturasDisponibles.CurrentRow.Cells["idDoc"].Value.ToString());
            // Both grids switch to sizing by displayed cells after each move.
            this.dgFacturasAsignadas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgFacturasDisponibles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        /// <summary>
        /// Metodo para regresar las facturas al datagridview de facturas disponible.
        /// </summary>
        public void regresarOC()
        {
            // Mirror of agregarOC: it reads the assigned grid's c-suffixed columns, adds the row
            // to dtFD first, then deletes it from dtAP.
            this.dtFD.Rows.Add(new object[] {
                int.Parse(this.dgFacturasAsignadas.CurrentRow.Cells["iddocc"].Value.ToString()),
                this.dgFacturasAsignadas.CurrentRow.Cells["seriec"].Value.ToString(),
                int.Parse(this.dgFacturasAsignadas.CurrentRow.Cells["folioc"].Value.ToString()),
                this.dgFacturasAsignadas.CurrentRow.Cells["proveedorc"].Value.ToString()
            });
            // The id comes from the hidden iddocc cell of the row being returned.
            this.eliminarRenglonDT(this.dtAP, this.dgFacturasAsignadas.CurrentRow.Cells["iddocc"].Value.ToString());
            this.dgFacturasAsignadas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgFacturasDisponibles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        /// <summary>
        /// Metodo para eliminar un renglon de la información de las facturas disponibles o de las facturas asignadas.
        /// </summary>
        /// <param name="dt">Datatable de información de las fecturas asignadas o las facturas disponibles</param>
        /// <param name="elemento">Id de la factura a eliminar.</param>
        private void eliminarRenglonDT(DataTable dt, string elemento)
        {
            // Linear search that compares column 0 as text, so id 105 matches "105". The first
            // matching row is removed and the search stops there.
            int indice = 0;
            for (int x = 0; x <= dt.Rows.Count - 1; x++)
            {
                if (elemento.Equals(dt.Rows[x][0].ToString()))
                {
                    indice = x;
                    break;
                }
            }

            dt.Rows.RemoveAt(indice);
        }

        /// <summary>
        /// Metodo para asignar facturas al pedimento seleccionado.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void btnAsignarFacturasPedimento_Click(object sender, EventArgs e)
        {
            // After the move, Add is disabled once nothing is left to move and the available grid
            // goes back to Fill. Regresar comes on as soon as the assigned list has a row.
            this.agregarOC();
            if (this.dgFacturasDisponibles.Rows.Count == 0)
            {
                this.btnAgregarOC.Enabled = false;
                this.dgFacturasDisponibles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }

            if (this.dgFacturasAsignadas.Rows.Count > 0)
            {
                this.btnRegresarOC.Enabled = true;
            }
        }

        /// <summary>
        /// Metodo para regresar de las facturas asignadas a un pedimento al datagridview que almacena las facturas disponibles.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void btnRegresarOC_Click(object sender, EventArgs e)
        {
            // Mirror of the add handler: Regresar is disabled when the assigned list empties, and
            // Add comes back when the available list has rows.
            this.regresarOC();
            if (this.dgFacturasAsignadas.Rows.Count == 0)
            {
                this.btnRegresarOC.Enabled = false;
                this.dgFacturasAsignadas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }

            if (this.dgFacturasDisponibles.Rows.Count > 0)
            {
                this.btnAgregarOC.Enabled = true;
            }
        }

        /// <summary>
        /// Metodo para comprobar si se da enter en el textbox de toolTxtCampoBuscar y así buscar pedimentos.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void toolTxtCampoBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the same search as the search button.
            if (e.KeyChar == (char)Keys.Enter)
            {
                this.toolBtnBuscar_Click(sender, e);
            }
        }

        /// <summary>
        /// Metodo para mostrar los caracteres que restan en el textbox de las observaciones.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void txtObservaciones_TextChanged(object sender, EventArgs e)
        {
            // 500 matches the box's MaxLength, so with 120 characters typed the title reads
            // "Observaciones (380)".
            this.gbObservaciones.Text = "Observaciones (" + (500 - this.txtObservaciones.Text.Length).ToString() + ")";
        }

        /// <summary>
        /// Metodo para quitar un renglón de las facturas asignadas.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void dgFacturasAsignadas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row. The row is removed from the grid and its bound table
            // without being added back to the available list, unlike btnRegresarOC_Click.
            if (e.RowIndex > -1)
            {
                this.dgFacturasAsignadas.Rows.RemoveAt(e.RowIndex);
            }
        }

        /// <summary>
        /// Metodo para ver los movimientos del pedimento.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void btnMov_Click(object sender, EventArgs e)
        {
            // Passing true lets revisarMovimientos run even when no grid has had focus.
            this.revisarMovimientos(true);
        }

        /// <summary>
        /// Metodo para revisar los movimientos del pedimento actualmente o el que se habilitó.
        /// </summary>
        /// <param name="B">true = mostrar movimientos del pedimento actualmente seleccionado, False = mostrar movimietnos del datagridview que sea seleccionado.</param>
        private void revisarMovimientos(bool B)
        {
            // A processed record forces the assigned-grid flag on. selectDGV1 is left as it was,
            // and its branch is tested first below.
            if (this.boolProcesado)
            {
                this.selectDGV2 = this.boolProcesado;
            }

            // The non-short-circuit | on bools gives the same result as ||. With B set to true,
            // the block runs even when no grid has had focus; then neither branch matches and the
            // connection is only opened and closed.
            if ((this.selectDGV1 | this.selectDGV2) | B)
            {
                // Opened for whichever branch runs and closed at the end of the block.
                this.conexion = this.objFuncionesConexionSQL.doConexionSQL("");
                DataTable dt;

                // Available grid: shows the movements of the one selected document.
                if (this.selectDGV1 && this.dgFacturasDisponibles.Rows.Count > 0)
                {
                    string idDocumento = "";
                    string infoFiltro = "";

                    // Column 0 is the document id, and columns 1 and 2 make the dialog title, so
                    // serie "A" and folio "1203" give "Movimientos de A 1203".
                    idDocumento = this.dgFacturasDisponibles.Rows[this.dgFacturasDisponibles.CurrentRow.Index].Cells[0].Value.ToString();
                    infoFiltro = this.dgFacturasDisponibles.Rows[this.dgFacturasDisponibles.CurrentRow.Index].Cells[1].Value.ToString() + " " + this.dgFacturasDisponibles.Rows[this.dgFacturasDisponibles.CurrentRow.Index].Cells[2].Value.ToString();
                    dt = new DataTable();
                    // The self-join links each movement to the document named by IdMovimientoRel,
                    // whose Folio is shown as FolioOC. Only movements with a positive
                    // IdMovimientoRel are listed, sorted descending by the second selected column.
                    dt = this.objFuncionesSQL.MSSQLgetSelectQueryDT("MovimientosDocumento md left join MovimientosDocumento mdd on md.IdMovimientoRel=mdd.idDocumento",
                                    "md.IdDocumento, md.value5,md.value first, md.Valor1 Cantidad, md.Valor2, md.value4, md.value2, mdd.Folio as FolioOC, md.Valor5 Cantidad1, md.Valor6 Cantidad2 ",
                                    "md.IdDocumento ='" + idDocumento.Replace("'", "''") + "' and md.IdMovimientoRel >0 order by 2 desc",
                                    this.conexion);
                    // The dialog opens only when rows come back; otherwise nothing is shown.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        FrmResultadosDT frmRes = new FrmResultadosDT("Movimientos de " + infoFiltro, dt);
                        frmRes.ShowDialog();
                    }
                }
                else if (this.selectDGV2 && this.dgFacturasAsignadas.Rows.Count > 0)
                {
                    string infoFiltro = "";
                    string idFacturas = "";
                    DataTable dtDoc;

                    // Collects the document ids of every assigned row, each followed by a comma.
                    foreach (DataGridViewRow drr in this.dgFacturasAsignadas.Rows)
                    {
                        idFacturas = idFacturas + drr.Cells[0].Value.ToString() + ",";
                    }

                    // Drops the trailing comma, so "105,106," becomes "105,106" for the IN list.
                    // The branch requires at least one row, so there is a comma to drop.
                    idFacturas = idFacturas.Substring(0, idFacturas.Length - 1);
                    // Processed: costing rows with idProceso 1 or 15 for these documents, limited
                    // to this pedimento's id and joined with its part-number and tariff data.
                    // Total comes from mdc.costo.
                    if (this.boolProcesado)
                    {
                        infoFiltro = "Movimientos de valor aduana";
                        dtDoc = this.objFuncionesSQL.MSSQLgetSelectQueryDT(
                            "MovimientoDCosto mdc left join movimientosDocumento md on mdc.idMovimiento = md.Value AND mdc.TipoMov = md.value2 inner join Productos P ON P.producto = md.Value1 inner join [Org] O ON O.Id = md.IdOrg " +
                            "left join MovimientosDocumento mdd on md.IdDocumento=mdd.IdDocumento inner join PedimentoXOC pc on md.IdDocumento=pc.idDocumento inner join Pedimento pp on pc.idPedimento = pp.idPedimento left join Unidades u on p.cvedms = u.Unidad left join Unidades uu on u.Unidad = uu.Unidad " +
                            "left join NumeroParte np on np.IdProducto=p.idProducto " +
                            "left join PedimentoXNP pnp on pnp.idPedimento = pp.idPedimento and pnp.numeroParte = np.numeroParte "
                            , "uu.Unidad as UMC, uu.Decimales as UMC1, np.NumeroParte, p.clase3,mdc.DesFactor as varDesImportFactor, md.value3 as ADI, mdc.Peso as PesoMercancia, u.Unidad as UMT, u.Decimales as UMC2, md.valor2 as Movimiento, pp.NPedimento as Pedimento, np.ClavePedimentoDTA, np.ClavePedimentoIGI, pnp.FraccionArancelariaIGI, pnp.UMComercializacionIGI,pnp.fraccionArancelaria, pnp.Arancel, pnp.AdValorem, pnp.TasaADV, pnp.DIGI, pnp.ISAN, pnp.Arancel, pnp.Super,pnp.CuotaIvaIeps, mdc.Unidad1 as 'U/MTFIxed', mdc.CantUMP as 'CantUMTFIXED', mdc.costFab as 'Unitario', mdc.costo as 'Total',mdc.val_Aduana as 'ValorAduana',md.dateStamp AS 'Fecha Compra', O.Nombre AS 'Organización', md.documento as 'Factura', 'Procesado' AS Estado ",
                            "mdc.idProceso in (1,15) AND md.idDocumento IN (" + idFacturas + ") AND pp.idPedimento = " + this.idPedimento.ToString() + " order by mdc.valor1 desc"
                            , conexion);
                    }
                    else
                    {
                        // Not processed: idProceso 1, 13 or 15 with no pedimento filter, Total
                        // taken from mdc.costRep, and every row labelled 'Por Procesar'.
                        infoFiltro = "Movimientos de Estimado";
                        dtDoc = this.objFuncionesSQL.MSSQLgetSelectQueryDT(
                                              "MovimientoDCosto mdc left join movimientosDocumento md on mdc.idMovimiento = md.Value AND mdc.TipoMov = md.value2 inner join Productos P " +
                                              "ON P.producto = md.Value1 inner join [Org] O ON O.Id = md.IdOrg left join MovimientosDocumento mdd on md.IdDocumento=mdd.IdDocumento " +
                                              "inner join PedimentoXOC pc on md.IdDocumento=pc.idDocumento left join Unidades u on p.cvedms = u.Unidad left join Unidades uu on u.Unidad = uu.Unidad ",
                                              "uu.Unidad as UMC, uu.Decimales as UMC1, mdc.DesFactor as varDesImportFactor, md.value3 as ADI, mdc.Peso as PesoMercancia, u.Unidad as UMT, u.Decimales as UMC2, md.valor2 as Movimiento, " +
                                              "mdc.Unidad1 as 'U/MTFIxed', mdc.CantUMP as 'CantUMTFIXED', mdc.costFab as 'Unitario', mdc.costRep as 'Total',mdc.val_Aduana as 'ValorAduana',md.dateStamp AS 'Fecha Compra', " +
                                              "O.Nombre AS 'Organización', md.documento as 'Factura', 'Por Procesar' AS Estado ", "mdc.idProceso in (1,13,15) AND md.idDocumento IN (" +
                                              idFacturas + ") order by mdc.valor1 desc", conexion);
                    }

                    // The dialog opens only when the chosen query returns rows.
                    if (dtDoc != null && dtDoc.Rows.Count > 0)
                    {
                        FrmResultadosDT frmRes = new FrmResultadosDT(infoFiltro, dtDoc);
                        frmRes.ShowDialog();
                    }
                }

                // Closes the connection opened at the start of the block.
                this.objFuncionesConexionSQL.doCerrarConexionSQL(this.conexion);
            }
        }

        /// <summary>
        /// Evento para manejar el click del datagridview de facturas disponibles.
        /// </summary>
        /// <param name="sender">object sender.</param>
        /// <param name="e">eventArgs.</param>
        private void dgFacturasDisponibles_Enter(object sender, EventArgs e)
        {
            // Focus flags read by revisarMovimientos. Entering one grid clears the other grid's
            // flag.
            this.selectDGV1 = true;
            this.selectDGV2 = false;
        }

        /// <summary>
        /// Metodo para habilitar el pedimento siempre que se ponga en revisión y después del proceso de compra, se pueda reactivar el pedimento.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void toolBtnReactivar_Click(object sender, EventArgs e)
        {
            DialogResult msj;

            // Asks first; reactivarPedimento then works on the idPedimento that buscar loaded.
            msj = MessageBox.Show("¿Está seguro de reactivar el registro actual?", "Costeo de pedimentos.", System.Windows.Forms.MessageBoxButtons.YesNo);
            if (msj == DialogResult.Yes)
            {
                this.reactivarPedimento(this.idPedimento);
                // The form is reset before the success message, so the record has to be searched
                // again to see its new state.
                this.setHabilitarToolOpcion("HSrIUyuSy+M192qTBMioGw==");
                MessageBox.Show("El pedimento se ha reactivado satisfactoriamente.", "Costeo de pedimentos.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        private void dgFacturasAsignadas_Enter(object sender, EventArgs e)
        {
            // Entering the assigned grid makes revisarMovimientos use the assigned-list branch,
            // unless selectDGV1 is set again by entering the other grid.
            this.selectDGV1 = false;
            this.selectDGV2 = true;
        }

        /// <summary>
        /// Metodo para cobrar los pedimentos acorde a la prorrateo que se hizo.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void tsbCompra_Click(object sender, EventArgs e)
        {
            // IsBackgroundRunning gates the purchase; while it is true, only a warning is shown.
            if (!this.IsBackgroundRunning)
            {
                // The movements dialog comes first, before the amounts are checked.
                this.revisarMovimientos(true);
                // validarImpuestos passes when any amount or the rate is non-zero.
                if (this.validarImpuestos())
                {
                    // The date dialog opens on the current moment, and nothing is processed unless
                    // it returns Yes.
                    FrmMBCompraPedimento fechaPedimeto = new FrmMBCompraPedimento("Seleccionar la fecha de Procesado del Pedimento", System.DateTime.Now);
                    System.DateTime fechaP;
                    fechaP = new DateTime();
                    fechaPedimeto.ShowDialog();
                    if (fechaPedimeto.result == System.Windows.Forms.DialogResult.Yes)
                    {
                        fechaP = fechaPedimeto.Fecha;
                        // Stored as eight digits (year, month, day), which crearCompra passes as
                        // the third program argument.
                        this.FechaP = fechaP.ToString("yyyyMMdd");
                        this.procesoCrearCompra();
                    }
                }
                else
                {
                    MessageBox.Show("Son necesarios todos los impuestos para poder realizar la compra.", "Costeo de pedimentos.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Hay un proceso de Compra en ejecución, favor de intentar en unos momentos.", "Costeo de pedimentos.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Metodo para revisar que el NPedimento no este repetido.
        /// </summary>
        /// <param name="sender">Objeto que esta enviando una señal.</param>
        /// <param name="e">Parámetros de la señal.</param>
        private void mtxtNumeroPedimento_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The checks run only when at least one mask position is filled; an untouched box
            // validates without a message.
            if (this.mtxtNumeroPedimento.MaskedTextProvider.AssignedEditPositionCount != 0)
            {
                bool notOk = false;
                // Splitting on the mask's dashes gives three blocks.
                string[] bloquePedimento = this.mtxtNumeroPedimento.Text.Split('-');
                foreach (string bloque in bloquePedimento)
                {
                    try
                    {
                        // Each block must parse as an integer. The first block that fails shows a
                        // warning and stops the loop.
                        int.Parse(bloque);
                        continue;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("El elemento del número de pedimento es incorrecto, favor de revisar.", "Costeo de pedimentos.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        notOk = true;
                        break;
                    }
                }

                if (notOk == false)
                {
                    // The duplicate query runs only when the number differs from numPedTemp, which
                    // holds the loaded number during an edit and is emptied by the resets.
                    if (!this.numPedTemp.Equals(this.mtxtNumeroPedimento.Text))
                    {
                        notOk = this.existePedimento();
                    }

                    if (notOk == false)
                    {
                        string ciudadAduana = "";
                        // With a valid, unique number, the middle block is looked up and its city
                        // shown. An unknown aduana leaves the label blank and fails validation.
                        ciudadAduana = this.getAduana(bloquePedimento[1]);
                        this.lblCiudadesAduana.Text = ciudadAduana;
                        if (ciudadAduana.Equals(""))
                        {
                            notOk = true;
                        }
                    }
                }

                // Setting Cancel keeps focus in the box until the number passes.
                e.Cancel = notOk;
            }
        }

        /// <summary>
        /// Metodo para ver si hay un pedimento duplicado.
        /// </summary>
        /// <returns>True si ya existe el pedimento, false si no hay ningún pedimento.</returns>
        private bool existePedimento()
        {
            int Busqueda = 0;

            SqlConnection conExP = this.objFuncionesConexionSQL.doConexionSQL("");
            // Matches the full masked text exactly, with quotes doubled. Any id above 0 means the
            // number is already taken.
            Busqueda = this.objFuncionesSQL.MSSQLgetSelectQueryInt("Pedimento", "idPedimento", "NPedimento='" + this.mtxtNumeroPedimento.Text.Replace("'", "''") + "'", conExP);
            if (Busqueda > 0)
            {
                // The connection is closed before the message box in both branches.
                this.objFuncionesConexionSQL.doCerrarConexionSQL(conExP);
                MessageBox.Show("El número de pedimento ya existe, favor de revisar.", "Costeo de pedimentos.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            else
            {
                this.objFuncionesConexionSQL.doCerrarConexionSQL(conExP);
                return false;
            }
        }

        /// <summary>
        /// Metodo para obtener el nombre de la ciudad aduana.
        /// </summary>
        /// <param name="nomAduana">Número de aduana.</param>
        /// <returns>Retorna el nombre de la ciudad de acuerdo a la Aduana.</returns>
        private string getAduana(string nomAduana)
        {
            string ciudadAduana = "";
            SqlConnection conAduana = this.objFuncionesConexionSQL.doConexionSQL("");

            // The block text goes straight into the numeric comparison, so "470" gives cveAduana =
            // 470. The mask allows only digits in that block.
            ciudadAduana = this.objFuncionesSQL.MSSQLgetSelectQueryString("Aduanas", "Ciudad", "cveAduana = " + nomAduana, conAduana);
            this.objFuncionesConexionSQL.doCerrarConexionSQL(conAduana);
            // An empty city shows a warning here and is still returned, so the caller decides
            // whether it counts as a failure.
            if (ciudadAduana.Equals(""))
            {
                MessageBox.Show("El número de Aduana no existe, favor de revisar.", "Costeo de pedimentos.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return ciudadAduana;
        }

        /// <summary>
        /// Metodo para el manejo de los pasos para crear la compra y poder prorratear los gastos y los impuestos.
        /// </summary>
        private void procesoCrearCompra()
        {
            string idOCs = "";

            // Juntar todas las Ordenes de compra para mandarlas en el query de una sola condición
            foreach (DataGridViewRow drr in this.dgFacturasAsignadas.Rows)
            {
                // Builds a comma list of the assigned document ids, such as "105,106,".
                idOCs = idOCs + drr.Cells[0].Value.ToString() + ",";
            }

            // Removes the trailing comma, leaving "105,106".
            idOCs = idOCs.Substring(0, idOCs.Length - 1);
            // One connection is shared by crearCompra and actualizarOCYPedimento and closed at the
            // end of this method.
            SqlConnection conPC = this.objFuncionesConexionSQL.doConexionSQL("");

            // Comenzar el proceso de compra
            if (this.crearCompra(idOCs, conPC))
            {
                // Actualizar documento y pedimento
                this.actualizarOCYPedimento(idOCs, conPC);
                MessageBox.Show("El pedimento fué procesado satisfactoriamente.", "Costeo de pedimentos.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The success path resets the form through PerformClick. tsbCompra is enabled only
                // after a search, so opcionUsuario holds the search value and the click resets the
                // form instead of closing it.
                this.toolBtnCancelar.PerformClick();
            }
            else
            {
                // On failure, nothing else is updated; only the message is shown.
                MessageBox.Show("El pedimento no se pudo procesar, verificar que la fecha de emisión sea la fecha del primer día del mes.", "Costeo de pedimentos.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Closed after both paths, once crearCompra and any follow-up updates are done.
            this.objFuncionesConexionSQL.doCerrarConexionSQL(conPC);
        }

        /// <summary>
        /// Metodo para crear la compra.
        /// </summary>
        /// <param name="idOCs">Coleción de ids de documentos.</param>
        /// <param name="conCC">Conexión del caller.</param>
        /// <returns>True si se creo la compra, false si algo salio mal.</returns>
        private bool crearCompra(string idOCs, SqlConnection conCC)
        {
            // movPed.exe is looked up in the application's own folder.
            string valorMetodo = "", directorioEXE = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            if (File.Exists(directorioEXE + @"\movPed.exe"))
            {
                // Arguments are separated by spaces: idPedimento 42 and ids "105,106" give "42
                // 105,106 " followed by FechaP. The id list contains no spaces, so it stays a
                // single argument.
                valorMetodo = this.idPedimento.ToString() + " " + idOCs + " " + this.FechaP;
                ProcessStartInfo infoProceso = new ProcessStartInfo(directorioEXE + @"\movPed.exe");
                infoProceso.Arguments = valorMetodo;
                infoProceso.CreateNoWindow = false;
                infoProceso.WorkingDirectory = System.Windows.Forms.Application.StartupPath;
                Process procesoCosteo = new Process();
                procesoCosteo.StartInfo = infoProceso;
                procesoCosteo.Start();
                // WaitForExit blocks the UI thread until the program ends. The exit code is not
                // read.
                procesoCosteo.WaitForExit();
                procesoCosteo.Dispose();
            }
            else
            {
                // When the program is missing, only a warning is shown, but the Procesado check
                // below still runs.
                MessageBox.Show("No se localizó el programa método para costear el pedimento.", "Costeo de pedimentos.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Revisar si se creo la compra
            string extraer = this.objFuncionesSQL.MSSQLgetSelectQueryString("Pedimento", "procesado", "idPedimento=" + this.idPedimento.ToString(), conCC);
            // Success is judged from the procesado value stored after the program runs: "False"
            // means failure, and any other text counts as success.
            if (extraer.Equals("False"))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Metodo para actualizar las Ordnacs de documentos y actualizar el pedimento.
        /// </summary>
        /// <param name="idOCs">Lista de Ids de Oerdenes de compra.</param>
        /// <param name="conAOCYP">Conexión del caller.</param>
        private void actualizarOCYPedimento(string idOCs, SqlConnection conAOCYP)
        {
            // Before reading the costing rows, the method marks the pedimento as processed and
            // sets IdPedimento to 0 on the documents' MovimientosDocumento rows.
            int Busqueda = 0;

            // Actualizar pedimento
            this.objFuncionesSQL.MSSQLsetUpdateQuery("Pedimento", "Procesado=1", "idPedimento=" + this.idPedimento.ToString(), conAOCYP);

            // Recorrer las Ordenes de compras y actualizar las tablas facturaTemporal y pedimentoDocumentoDetalle
            this.objFuncionesSQL.MSSQLsetUpdateQuery("MovimientosDocumento", "IdPedimento=0", "idDocumento in (" + idOCs + ")", conAOCYP);
            // Same costing query as the estimate view in revisarMovimientos, with
            // idDocumentoDetalle and IdDocumento added and Total taken from mdc.costo.
            DataTable dtInfoProd = this.objFuncionesSQL.MSSQLgetSelectQueryDT(
                                   "MovimientoDCosto mdc left join movimientosDocumento md on mdc.idMovimiento = md.Value AND mdc.TipoMov = md.value2 inner join Productos P " +
                                   "ON P.producto = md.Value1 inner join [Org] O ON O.Id = md.IdOrg left join MovimientosDocumento mdd ON md.IdDocumento=mdd.IdDocumento " +
                                   "inner join PedimentoXOC pc ON md.IdDocumento=pc.idDocumento left join Unidades u ON p.cvedms = u.Unidad left join Unidades uu ON u.Unidad = uu.Unidad ",
                                   "md.idDocumentoDetalle, md.IdDocumento, uu.Unidad as UMC, uu.Decimales as UMC1, mdc.DesFactor as varDesImportFactor, md.value3 as ADI, mdc.Peso as PesoMercancia, u.Unidad as UMT, u.Decimales as UMC2, md.valor2 as Movimiento, " +
                                   "mdc.Unidad1 as 'U/MTFIxed', mdc.CantUMP as 'CantUMTFIXED', mdc.costFab as 'Unitario', mdc.costo as 'Total',mdc.val_Aduana as 'ValorAduana',md.dateStamp AS 'Fecha Compra', " +
                                   "O.Nombre AS 'Organización', md.documento as 'Factura', 'Procesado' AS Estado ",
                                   "mdc.idProceso in (1,13,15) AND md.idDocumento IN (" + idOCs + ") order by mdc.valor1 desc", conAOCYP);
            if (dtInfoProd != null && dtInfoProd.Rows.Count > 0)
            {
                // Ids continue from the table's maximum, one per costing row, so a maximum of 200
                // gives 201, 202 and so on.
                Busqueda = this.objFunciones.doObtenerMaximo("PedimentoDocumendoDetalle", "IdPedimentoDocumentoDetalle", conAOCYP) + 1;
                foreach (DataRow drr in dtInfoProd.Rows)
                {
                    // Each row stores PesoMercancia in valor1, Total in valor, UMT in valor3 and
                    // ADI in Aduana. reactivarPedimento later reads Valor and Valor3 back by
                    // IdDocumentoDetalle.
                    this.objFunciones.setInsertQuery("PedimentoDocumendoDetalle", "IdPedimentoDocumentoDetalle,IdPedimento,IdDocumento,IdDocumentoDetalle,valor1,valor,valor3,Aduana", Busqueda.ToString() + "," + this.idPedimento.ToString() + "," + drr["IdDocumento"].ToString() + "," + drr["idDocumentoDetalle"].ToString() + "," + drr["PesoMercancia"].ToString() + "," + drr["Total"].ToString() + ",'" + drr["UMT"].ToString().Replace("'", "''") + "'," + drr["ADI"].ToString(), conAOCYP);

                    // Actualizar la información del producto de la compra
                    this.objFunciones.setUpdateQuery("MovimientosDocumento", " valor3 ='" + drr["UMT"].ToString().Replace("'", "''") + "'", "idDocumentoDetalle=" + drr["idDocumentoDetalle"].ToString(), conAOCYP);
                    // Advances the id so the next costing row gets its own key.
                    Busqueda++;
                }
            }
        }

        /// <summary>
        /// Metodo para eliminar un pedimento y actualizar la información de la ordenes de compra.
        /// </summary>
        /// <param name="idPed">id pedimento</param>
        private void reactivarPedimento(int idPed)
        {
            DataTable dtPedimento;
            SqlConnection conrePed = this.objFuncionesConexionSQL.doConexionSQL("");
            // Works on this.idPedimento, the pedimento that buscar loaded. The detail rows are
            // read first, in insertion order, because they are deleted at the end.
            dtPedimento = this.objFuncionesSQL.MSSQLgetSelectQueryDT("PedimentoDocumendoDetalle", "IdDocumentoDetalle,Valor,Valor3", "idPedimento=" + this.idPedimento.ToString() + " order by IdPedimentoDocumentoDetalle", conrePed);
            if (dtPedimento != null && dtPedimento.Rows.Count > 0)
            {
                foreach (DataRow drr in dtPedimento.Rows)
                {
                    // Writes each saved Valor back as Costo, and Valor3 back as Valor3, on the
                    // matching MovimientosDocumento detail.
                    this.objFuncionesSQL.MSSQLsetUpdateQuery("MovimientosDocumento", "Costo=" + drr[1].ToString() + ",Valor3='" + drr[2].ToString().Replace("'", "''") + "'", "idDocumentoDetalle=" + drr[0].ToString(), conrePed);
                }
            }

            // Sets IdPedimento to 0 on the MovimientosDocumento rows that point at this pedimento.
            this.objFuncionesSQL.MSSQLsetUpdateQuery("MovimientosDocumento", "IdPedimento=0", "idPedimento in (" + this.idPedimento.ToString() + ")", conrePed);
            // Sets Procesado back to 0, so a later buscar loads the record as unprocessed and
            // offers edit, delete and purchase again.
            this.objFuncionesSQL.MSSQLsetUpdateQuery("Pedimento", "Procesado=0", "idPedimento = " + this.idPedimento.ToString(), conrePed);
            // The detail rows are deleted last, after their values have been restored.
            this.objFunciones.setDeleteQuery("PedimentoDocumendoDetalle", "idPedimento=" + this.idPedimento.ToString() + "", conrePed);
            this.objFuncionesConexionSQL.doCerrarConexionSQL(conrePed);
        }

        /// <summary>
        /// Liberar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit dispose; the base form then
            // releases the controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPedimentos));
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFechaPedimento = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtIVA = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtIEPS = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.txtIGI = new System.Windows.Forms.TextBox();
            this.txtPRV = new System.Windows.Forms.TextBox();
            this.txtDTA = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.txtManiobras = new System.Windows.Forms.TextBox();
            this.txtHonorarios = new System.Windows.Forms.TextBox();
            this.txtShipper = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolSubMenuPedimentos = new System.Windows.Forms.ToolStrip();
            this.toolBtnAgregar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTxtCampoBuscar = new System.Windows.Forms.ToolStripTextBox();
            this.toolBtnBuscar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnEditar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnEliminar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnCancelar = new System.Windows.Forms.ToolStripButton();
            this.toolBtnAceptar = new System.Windows.Forms.ToolStripButton();
            this.tsbCompra = new System.Windows.Forms.ToolStripButton();
            this.toolBtnReactivar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mtxtNumeroPedimento = new System.Windows.Forms.MaskedTextBox();
            this.dgFacturasDisponibles = new System.Windows.Forms.DataGridView();
            this.idDoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.folio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proveedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgFacturasAsignadas = new System.Windows.Forms.DataGridView();
            this.gbObservaciones = new System.Windows.Forms.GroupBox();
            this.txtObservaciones = new System.Windows.Forms.TextBox();
            this.lblAduana = new System.Windows.Forms.Label();
            this.lblCiudadesAduana = new System.Windows.Forms.Label();
            this.btnRegresarOC = new System.Windows.Forms.Button();
            this.btnLimpiarCampos = new System.Windows.Forms.Button();
            this.btnAgregarOC = new System.Windows.Forms.Button();
            this.btnMov = new System.Windows.Forms.Button();
            this.txtTipoCambio = new System.Windows.Forms.TextBox();
            this.lblTipoCambio = new System.Windows.Forms.Label();
            this.iddocc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seriec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.folioc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proveedorc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox3).BeginInit();
            this.toolSubMenuPedimentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgFacturasDisponibles).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dgFacturasAsignadas).BeginInit();
            this.gbObservaciones.SuspendLayout();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pedimento:";

            // dtpFechaPedimento
            this.dtpFechaPedimento.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtpFechaPedimento.Enabled = false;
            this.dtpFechaPedimento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaPedimento.Location = new System.Drawing.Point(561, 33);
            this.dtpFechaPedimento.Name = "dtpFechaPedimento";
            this.dtpFechaPedimento.Size = new System.Drawing.Size(97, 20);
            this.dtpFechaPedimento.TabIndex = 1;

            // groupBox1
            this.groupBox1.Controls.Add(this.txtIVA);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtIEPS);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.txtIGI);
            this.groupBox1.Controls.Add(this.txtPRV);
            this.groupBox1.Controls.Add(this.txtDTA);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(24, 101);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(271, 105);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Impuestos";

            // txtIVA
            this.txtIVA.Enabled = false;
            this.txtIVA.Location = new System.Drawing.Point(203, 47);
            this.txtIVA.Name = "txtIVA";
            this.txtIVA.Size = new System.Drawing.Size(51, 20);
            this.txtIVA.TabIndex = 4;
            this.txtIVA.Text = "0";
            this.txtIVA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIVA_KeyPress);
            this.txtIVA.Leave += new System.EventHandler(this.txtIVA_Leave);

            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(166, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "IVA";

            // txtIEPS
            this.txtIEPS.Enabled = false;
            this.txtIEPS.Location = new System.Drawing.Point(203, 21);
            this.txtIEPS.Name = "txtIEPS";
            this.txtIEPS.Size = new System.Drawing.Size(51, 20);
            this.txtIEPS.TabIndex = 3;
            this.txtIEPS.Text = "0";
            this.txtIEPS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIEPS_KeyPress);
            this.txtIEPS.Leave += new System.EventHandler(this.txtIEPS_Leave);

            // pictureBox2
            this.pictureBox2.Image = CosteoDePedimentos.Properties.Resources.contenidoImpuestos;
            this.pictureBox2.Location = new System.Drawing.Point(13, 24);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.TabStop = false;

            // txtIGI
            this.txtIGI.Enabled = false;
            this.txtIGI.Location = new System.Drawing.Point(93, 73);
            this.txtIGI.Name = "txtIGI";
            this.txtIGI.Size = new System.Drawing.Size(51, 20);
            this.txtIGI.TabIndex = 2;
            this.txtIGI.Text = "0";
            this.txtIGI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIGI_KeyPress);
            this.txtIGI.Leave += new System.EventHandler(this.txtIGI_Leave);

            // txtPRV
            this.txtPRV.Enabled = false;
            this.txtPRV.Location = new System.Drawing.Point(93, 47);
            this.txtPRV.Name = "txtPRV";
            this.txtPRV.Size = new System.Drawing.Size(51, 20);
            this.txtPRV.TabIndex = 1;
            this.txtPRV.Text = "0";
            this.txtPRV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPRV_KeyPress);
            this.txtPRV.Leave += new System.EventHandler(this.txtPRV_Leave);

            // txtDTA
            this.txtDTA.Enabled = false;
            this.txtDTA.Location = new System.Drawing.Point(93, 21);
            this.txtDTA.Name = "txtDTA";
            this.txtDTA.Size = new System.Drawing.Size(51, 20);
            this.txtDTA.TabIndex = 0;
            this.txtDTA.Text = "0";
            this.txtDTA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDTA_KeyPress);
            this.txtDTA.Leave += new System.EventHandler(this.txtDTA_Leave);

            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(58, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "IGI";

            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(166, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "IEPS";

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(58, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "PRV";

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(58, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "DTA";

            // groupBox2
            this.groupBox2.Controls.Add(this.pictureBox3);
            this.groupBox2.Controls.Add(this.txtManiobras);
            this.groupBox2.Controls.Add(this.txtHonorarios);
            this.groupBox2.Controls.Add(this.txtShipper);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Location = new System.Drawing.Point(310, 101);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(221, 105);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Gastos";

            // pictureBox3
            this.pictureBox3.Image = CosteoDePedimentos.Properties.Resources.contenidoGastos;
            this.pictureBox3.Location = new System.Drawing.Point(15, 24);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 12;
            this.pictureBox3.TabStop = false;

            // txtManiobras
            this.txtManiobras.Enabled = false;
            this.txtManiobras.Location = new System.Drawing.Point(124, 73);
            this.txtManiobras.Name = "txtManiobras";
            this.txtManiobras.Size = new System.Drawing.Size(77, 20);
            this.txtManiobras.TabIndex = 2;
            this.txtManiobras.Text = "0";
            this.txtManiobras.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtManiobras_KeyPress);
            this.txtManiobras.Leave += new System.EventHandler(this.txtManiobras_Leave);

            // txtHonorarios
            this.txtHonorarios.Enabled = false;
            this.txtHonorarios.Location = new System.Drawing.Point(124, 47);
            this.txtHonorarios.Name = "txtHonorarios";
            this.txtHonorarios.Size = new System.Drawing.Size(77, 20);
            this.txtHonorarios.TabIndex = 1;
            this.txtHonorarios.Text = "0";
            this.txtHonorarios.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHonorarios_KeyPress);
            this.txtHonorarios.Leave += new System.EventHandler(this.txtHonorarios_Leave);

            // txtShipper
            this.txtShipper.Enabled = false;
            this.txtShipper.Location = new System.Drawing.Point(124, 21);
            this.txtShipper.Name = "txtShipper";
            this.txtShipper.Size = new System.Drawing.Size(77, 20);
            this.txtShipper.TabIndex = 0;
            this.txtShipper.Text = "0";
            this.txtShipper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtShipper_KeyPress);
            this.txtShipper.Leave += new System.EventHandler(this.txtShipper_Leave);

            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(62, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(58, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Honorarios";

            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(62, 76);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Maniobras";

            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(62, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 13);
            this.label13.TabIndex = 1;
            this.label13.Text = "Shipper";

            // label17
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.label17.Location = new System.Drawing.Point(21, 341);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(158, 13);
            this.label17.TabIndex = 12;
            this.label17.Text = "Facturas disponibles:";

            // label18
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.label18.Location = new System.Drawing.Point(355, 341);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(217, 13);
            this.label18.TabIndex = 16;
            this.label18.Text = "Facturas asignadas al pedimento:";

            // label2
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(515, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Fecha:";

            // toolSubMenuPedimentos
            this.toolSubMenuPedimentos.BackColor = System.Drawing.Color.DimGray;
            this.toolSubMenuPedimentos.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolSubMenuPedimentos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolBtnAgregar,
                this.toolStripSeparator3,
                this.toolTxtCampoBuscar,
                this.toolBtnBuscar,
                this.toolStripSeparator1,
                this.toolBtnEditar,
                this.toolStripSeparator2,
                this.toolBtnEliminar,
                this.toolStripSeparator4,
                this.toolBtnCancelar,
                this.toolBtnAceptar,
                this.tsbCompra,
                this.toolBtnReactivar,
                this.toolStripSeparator5
            });
            this.toolSubMenuPedimentos.Location = new System.Drawing.Point(0, 0);
            this.toolSubMenuPedimentos.Name = "toolSubMenuPedimentos";
            this.toolSubMenuPedimentos.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolSubMenuPedimentos.Size = new System.Drawing.Size(680, 25);
            this.toolSubMenuPedimentos.TabIndex = 0;
            this.toolSubMenuPedimentos.Text = "toolStrip1";

            // toolBtnAgregar
            this.toolBtnAgregar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnAgregar.Image = CosteoDePedimentos.Properties.Resources.toolAgregar;
            this.toolBtnAgregar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnAgregar.Name = "toolBtnAgregar";
            this.toolBtnAgregar.Size = new System.Drawing.Size(23, 22);
            this.toolBtnAgregar.Text = "Agregar";
            this.toolBtnAgregar.ToolTipText = " Agregar pedimento";
            this.toolBtnAgregar.Click += new System.EventHandler(this.toolBtnAgregar_Click);

            // toolStripSeparator3
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);

            // toolTxtCampoBuscar
            this.toolTxtCampoBuscar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolTxtCampoBuscar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolTxtCampoBuscar.Name = "toolTxtCampoBuscar";
            this.toolTxtCampoBuscar.Size = new System.Drawing.Size(100, 25);
            this.toolTxtCampoBuscar.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            this.toolTxtCampoBuscar.ToolTipText = "Número de pedimento a buscar";
            this.toolTxtCampoBuscar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolTxtCampoBuscar_KeyPress);

            // toolBtnBuscar
            this.toolBtnBuscar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnBuscar.Image = CosteoDePedimentos.Properties.Resources.toolBuscar;
            this.toolBtnBuscar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnBuscar.Name = "toolBtnBuscar";
            this.toolBtnBuscar.Size = new System.Drawing.Size(23, 22);
            this.toolBtnBuscar.Text = "Buscar";
            this.toolBtnBuscar.ToolTipText = " Buscar pedimento";
            this.toolBtnBuscar.Click += new System.EventHandler(this.toolBtnBuscar_Click);

            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);

            // toolBtnEditar
            this.toolBtnEditar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnEditar.Enabled = false;
            this.toolBtnEditar.Image = CosteoDePedimentos.Properties.Resources.toolEditar;
            this.toolBtnEditar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnEditar.Name = "toolBtnEditar";
            this.toolBtnEditar.Size = new System.Drawing.Size(23, 22);
            this.toolBtnEditar.Text = "Editar";
            this.toolBtnEditar.ToolTipText = " Editar pedimento";
            this.toolBtnEditar.Click += new System.EventHandler(this.toolBtnEditar_Click);

            // toolStripSeparator2
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);

            // toolBtnEliminar
            this.toolBtnEliminar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnEliminar.Enabled = false;
            this.toolBtnEliminar.Image = CosteoDePedimentos.Properties.Resources.toolEliminar;
            this.toolBtnEliminar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnEliminar.Name = "toolBtnEliminar";
            this.toolBtnEliminar.Size = new System.Drawing.Size(23, 22);
            this.toolBtnEliminar.Text = "Eliminar";
            this.toolBtnEliminar.ToolTipText = " Eliminar pedimento";
            this.toolBtnEliminar.Click += new System.EventHandler(this.toolBtnEliminar_Click);

            // toolStripSeparator4
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);

            // toolBtnCancelar
            this.toolBtnCancelar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolBtnCancelar.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.toolBtnCancelar.Image = CosteoDePedimentos.Properties.Resources.toolCancelar;
            this.toolBtnCancelar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnCancelar.Name = "toolBtnCancelar";
            this.toolBtnCancelar.Size = new System.Drawing.Size(59, 22);
            this.toolBtnCancelar.Text = "&Cerrar";
            this.toolBtnCancelar.Click += new System.EventHandler(this.toolBtnCancelar_Click);

            // toolBtnAceptar
            this.toolBtnAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolBtnAceptar.Enabled = false;
            this.toolBtnAceptar.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.toolBtnAceptar.Image = CosteoDePedimentos.Properties.Resources.toolAceptar;
            this.toolBtnAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnAceptar.Name = "toolBtnAceptar";
            this.toolBtnAceptar.Size = new System.Drawing.Size(68, 22);
            this.toolBtnAceptar.Text = "&Aceptar";
            this.toolBtnAceptar.Click += new System.EventHandler(this.toolBtnAceptar_Click);

            // tsbCompra
            this.tsbCompra.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCompra.Enabled = false;
            this.tsbCompra.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.tsbCompra.Image = CosteoDePedimentos.Properties.Resources.contenidoGastos;
            this.tsbCompra.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCompra.Name = "tsbCompra";
            this.tsbCompra.Size = new System.Drawing.Size(70, 22);
            this.tsbCompra.Text = "Compra";
            this.tsbCompra.Click += new System.EventHandler(this.tsbCompra_Click);

            // toolBtnReactivar
            this.toolBtnReactivar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnReactivar.Enabled = false;
            this.toolBtnReactivar.Image = CosteoDePedimentos.Properties.Resources.contenidoCandado;
            this.toolBtnReactivar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnReactivar.Name = "toolBtnReactivar";
            this.toolBtnReactivar.Size = new System.Drawing.Size(23, 22);
            this.toolBtnReactivar.Text = "Reactivar";
            this.toolBtnReactivar.Click += new System.EventHandler(this.toolBtnReactivar_Click);

            // toolStripSeparator5
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);

            // mtxtNumeroPedimento
            this.mtxtNumeroPedimento.Enabled = false;
            this.mtxtNumeroPedimento.Location = new System.Drawing.Point(87, 38);
            this.mtxtNumeroPedimento.Mask = "00-000-00";
            this.mtxtNumeroPedimento.Name = "mtxtNumeroPedimento";
            this.mtxtNumeroPedimento.Size = new System.Drawing.Size(111, 20);
            this.mtxtNumeroPedimento.TabIndex = 0;
            this.mtxtNumeroPedimento.Validating += new System.ComponentModel.CancelEventHandler(this.mtxtNumeroPedimento_Validating);

            // dgFacturasDisponibles
            this.dgFacturasDisponibles.AllowUserToAddRows = false;
            this.dgFacturasDisponibles.AllowUserToDeleteRows = false;
            this.dgFacturasDisponibles.AllowUserToResizeRows = false;
            this.dgFacturasDisponibles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgFacturasDisponibles.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgFacturasDisponibles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgFacturasDisponibles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFacturasDisponibles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.idDoc,
                this.serie,
                this.folio,
                this.proveedor
            });
            this.dgFacturasDisponibles.Enabled = false;
            this.dgFacturasDisponibles.Location = new System.Drawing.Point(24, 357);
            this.dgFacturasDisponibles.MultiSelect = false;
            this.dgFacturasDisponibles.Name = "dgFacturasDisponibles";
            this.dgFacturasDisponibles.ReadOnly = true;
            this.dgFacturasDisponibles.RowHeadersVisible = false;
            this.dgFacturasDisponibles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgFacturasDisponibles.Size = new System.Drawing.Size(286, 179);
            this.dgFacturasDisponibles.TabIndex = 6;
            this.dgFacturasDisponibles.Enter += new System.EventHandler(this.dgFacturasDisponibles_Enter);

            // idDoc
            this.idDoc.DataPropertyName = "idDoc";
            this.idDoc.HeaderText = "idDoc";
            this.idDoc.Name = "idDoc";
            this.idDoc.ReadOnly = true;
            this.idDoc.Visible = false;

            // serie
            this.serie.DataPropertyName = "serie";
            this.serie.HeaderText = "serie";
            this.serie.Name = "serie";
            this.serie.ReadOnly = true;

            // folio
            this.folio.DataPropertyName = "folio";
            this.folio.HeaderText = "folio";
            this.folio.Name = "folio";
            this.folio.ReadOnly = true;

            // proveedor
            this.proveedor.DataPropertyName = "proveedor";
            this.proveedor.HeaderText = "proveedor";
            this.proveedor.Name = "proveedor";
            this.proveedor.ReadOnly = true;

            // dgFacturasAsignadas
            this.dgFacturasAsignadas.AllowUserToAddRows = false;
            this.dgFacturasAsignadas.AllowUserToDeleteRows = false;
            this.dgFacturasAsignadas.AllowUserToResizeRows = false;
            this.dgFacturasAsignadas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgFacturasAsignadas.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgFacturasAsignadas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgFacturasAsignadas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFacturasAsignadas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.iddocc,
                this.seriec,
                this.folioc,
                this.proveedorc
            });
            this.dgFacturasAsignadas.Enabled = false;
            this.dgFacturasAsignadas.Location = new System.Drawing.Point(358, 357);
            this.dgFacturasAsignadas.MultiSelect = false;
            this.dgFacturasAsignadas.Name = "dgFacturasAsignadas";
            this.dgFacturasAsignadas.ReadOnly = true;
            this.dgFacturasAsignadas.RowHeadersVisible = false;
            this.dgFacturasAsignadas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgFacturasAsignadas.Size = new System.Drawing.Size(300, 179);
            this.dgFacturasAsignadas.TabIndex = 9;
            this.dgFacturasAsignadas.Enter += new System.EventHandler(this.dgFacturasAsignadas_Enter);

            // gbObservaciones
            this.gbObservaciones.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbObservaciones.Controls.Add(this.txtObservaciones);
            this.gbObservaciones.Location = new System.Drawing.Point(24, 216);
            this.gbObservaciones.Name = "gbObservaciones";
            this.gbObservaciones.Size = new System.Drawing.Size(634, 115);
            this.gbObservaciones.TabIndex = 5;
            this.gbObservaciones.TabStop = false;
            this.gbObservaciones.Text = "Observaciones (500)";

            // txtObservaciones
            this.txtObservaciones.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtObservaciones.Enabled = false;
            this.txtObservaciones.Location = new System.Drawing.Point(20, 30);
            this.txtObservaciones.MaxLength = 500;
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Size = new System.Drawing.Size(593, 67);
            this.txtObservaciones.TabIndex = 0;
            this.txtObservaciones.TextChanged += new System.EventHandler(this.txtObservaciones_TextChanged);

            // lblAduana
            this.lblAduana.AutoSize = true;
            this.lblAduana.Location = new System.Drawing.Point(22, 73);
            this.lblAduana.Name = "lblAduana";
            this.lblAduana.Size = new System.Drawing.Size(47, 13);
            this.lblAduana.TabIndex = 37;
            this.lblAduana.Text = "Aduana:";

            // lblCiudadesAduana
            this.lblCiudadesAduana.AutoSize = true;
            this.lblCiudadesAduana.Location = new System.Drawing.Point(84, 73);
            this.lblCiudadesAduana.Name = "lblCiudadesAduana";
            this.lblCiudadesAduana.Size = new System.Drawing.Size(87, 13);
            this.lblCiudadesAduana.TabIndex = 38;
            this.lblCiudadesAduana.Text = "Ciudad aduana";

            // btnRegresarOC
            this.btnRegresarOC.Enabled = false;
            this.btnRegresarOC.Image = CosteoDePedimentos.Properties.Resources.contenidoAtras;
            this.btnRegresarOC.Location = new System.Drawing.Point(316, 446);
            this.btnRegresarOC.Name = "btnRegresarOC";
            this.btnRegresarOC.Size = new System.Drawing.Size(36, 40);
            this.btnRegresarOC.TabIndex = 8;
            this.btnRegresarOC.UseVisualStyleBackColor = true;
            this.btnRegresarOC.Click += new System.EventHandler(this.btnRegresarOC_Click);

            // btnLimpiarCampos
            this.btnLimpiarCampos.Enabled = false;
            this.btnLimpiarCampos.Image = CosteoDePedimentos.Properties.Resources.contenidoLimpiar;
            this.btnLimpiarCampos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLimpiarCampos.Location = new System.Drawing.Point(540, 106);
            this.btnLimpiarCampos.Name = "btnLimpiarCampos";
            this.btnLimpiarCampos.Size = new System.Drawing.Size(118, 47);
            this.btnLimpiarCampos.TabIndex = 10;
            this.btnLimpiarCampos.Text = "Limpiar campos";
            this.btnLimpiarCampos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLimpiarCampos.UseVisualStyleBackColor = true;
            this.btnLimpiarCampos.Click += new System.EventHandler(this.btnLimpiarTcImpuetosGastos_Click);

            // btnAgregarOC
            this.btnAgregarOC.Enabled = false;
            this.btnAgregarOC.Image = CosteoDePedimentos.Properties.Resources.contenidoSiguiente;
            this.btnAgregarOC.Location = new System.Drawing.Point(316, 400);
            this.btnAgregarOC.Name = "btnAgregarOC";
            this.btnAgregarOC.Size = new System.Drawing.Size(36, 40);
            this.btnAgregarOC.TabIndex = 7;
            this.btnAgregarOC.UseVisualStyleBackColor = true;
            this.btnAgregarOC.Click += new System.EventHandler(this.btnAsignarFacturasPedimento_Click);

            // btnMov
            this.btnMov.Enabled = false;
            this.btnMov.Location = new System.Drawing.Point(540, 159);
            this.btnMov.Name = "btnMov";
            this.btnMov.Size = new System.Drawing.Size(118, 47);
            this.btnMov.TabIndex = 11;
            this.btnMov.Text = "Movimientos";
            this.btnMov.UseVisualStyleBackColor = true;
            this.btnMov.Click += new System.EventHandler(this.btnMov_Click);

            // txtTipoCambio
            this.txtTipoCambio.Enabled = false;
            this.txtTipoCambio.Location = new System.Drawing.Point(581, 70);
            this.txtTipoCambio.Name = "txtTipoCambio";
            this.txtTipoCambio.Size = new System.Drawing.Size(77, 20);
            this.txtTipoCambio.TabIndex = 2;
            this.txtTipoCambio.Text = "1";
            this.txtTipoCambio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTipoCambio_KeyPress);
            this.txtTipoCambio.Leave += new System.EventHandler(this.txtTipoCambio_Leave);

            // lblTipoCambio
            this.lblTipoCambio.AutoSize = true;
            this.lblTipoCambio.Location = new System.Drawing.Point(510, 73);
            this.lblTipoCambio.Name = "lblTipoCambio";
            this.lblTipoCambio.Size = new System.Drawing.Size(65, 13);
            this.lblTipoCambio.TabIndex = 40;
            this.lblTipoCambio.Text = "Tipo cambio:";

            // iddocc
            this.iddocc.DataPropertyName = "idDoc";
            this.iddocc.HeaderText = "idDoc";
            this.iddocc.Name = "iddocc";
            this.iddocc.ReadOnly = true;
            this.iddocc.Visible = false;

            // seriec
            this.seriec.DataPropertyName = "serie";
            this.seriec.HeaderText = "serie";
            this.seriec.Name = "seriec";
            this.seriec.ReadOnly = true;

            // folioc
            this.folioc.DataPropertyName = "folio";
            this.folioc.HeaderText = "folio";
            this.folioc.Name = "folioc";
            this.folioc.ReadOnly = true;

            // proveedorc
            this.proveedorc.DataPropertyName = "proveedor";
            this.proveedorc.HeaderText = "proveedor";
            this.proveedorc.Name = "proveedorc";
            this.proveedorc.ReadOnly = true;

            // frmPedimentos
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(680, 556);
            this.Controls.Add(this.txtTipoCambio);
            this.Controls.Add(this.lblTipoCambio);
            this.Controls.Add(this.btnMov);
            this.Controls.Add(this.btnRegresarOC);
            this.Controls.Add(this.lblCiudadesAduana);
            this.Controls.Add(this.lblAduana);
            this.Controls.Add(this.gbObservaciones);
            this.Controls.Add(this.dgFacturasAsignadas);
            this.Controls.Add(this.dgFacturasDisponibles);
            this.Controls.Add(this.mtxtNumeroPedimento);
            this.Controls.Add(this.toolSubMenuPedimentos);
            this.Controls.Add(this.btnLimpiarCampos);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.btnAgregarOC);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dtpFechaPedimento);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "frmPedimentos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Costeo de pedimentos.";
            this.Load += new System.EventHandler(this.frmPedimentos_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox3).EndInit();
            this.toolSubMenuPedimentos.ResumeLayout(false);
            this.toolSubMenuPedimentos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgFacturasDisponibles).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dgFacturasAsignadas).EndInit();
            this.gbObservaciones.ResumeLayout(false);
            this.gbObservaciones.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
