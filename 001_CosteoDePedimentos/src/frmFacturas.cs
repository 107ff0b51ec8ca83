/*
 * Captures and searches invoices: the constructor fills the supplier list, Nuevo unlocks the
 * fields, and Aceptar writes the FacturaTemporal row and its MovimientosDocumento link on one
 * connection. Search goes through consultar with a LIKE pattern and loads the newest match into
 * the same fields, which stay disabled. The nueva flag, set only through habilitarCampos, decides
 * whether Aceptar saves or just closes and whether Cancelar clears or closes.
 */
namespace CosteoDePedimentos
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    /// <summary>
    /// Captura y búsqueda de facturas. Una factura nueva queda en FacturaTemporal y su renglón de
    /// MovimientosDocumento (IdMovimientoRel = 0) la liga al proveedor con IdPedimento = -1, es decir,
    /// disponible para un pedimento.
    /// </summary>
    public class frmFacturas : Form
    {
        private int idUsuario;
        private string formatoFechaSQL;
        /// <summary>
        /// True only while the fields are unlocked for a new invoice; habilitarCampos is its only
        /// setter, so enabling the fields is what arms Aceptar to insert.
        /// </summary>
        private bool nueva = false;
        private clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();

        private ToolStrip toolSubMenuFacturas;
        private ToolStripButton toolBtnNuevo, toolBtnBuscar, toolBtnCancelar, toolBtnAceptar;
        private ToolStripTextBox toolTxtCampoBuscar;
        private TextBox txtSerie, txtFolio;
        private ComboBox cmbProveedor;
        private DateTimePicker dtpFecha;
        private DataGridView dgResultados;

        public frmFacturas(int idUsuario, string formatoFechaSQL)
        {
            this.idUsuario = idUsuario;
            this.formatoFechaSQL = formatoFechaSQL;
            this.InitializeComponent();
            // The list is filled before habilitarCampos(false), so it is loaded even though it
            // starts disabled; the @b parameter consultar adds is simply not used by this SQL.
            this.cmbProveedor.DataSource = this.consultar("SELECT idProveedor, nombre FROM Proveedor ORDER BY nombre", "");
            this.cmbProveedor.DisplayMember = "nombre";
            this.cmbProveedor.ValueMember = "idProveedor";
            this.habilitarCampos(false);
        }

        /// <summary>
        /// Opens a fresh connection on each call and closes it after filling the table, so callers
        /// never hold a connection.
        /// </summary>
        private DataTable consultar(string sql, string busqueda)
        {
            DataTable dt = new DataTable();
            SqlConnection conexion = this.objFuncionesConexionSQL.doConexionSQL("");
            SqlCommand cmd = new SqlCommand(sql, conexion);
            // busqueda is wrapped in wildcards: "12" becomes "%12%" and matches serie "X12" or
            // folio 3120; an empty search becomes "%%", which matches any non-null text.
            cmd.Parameters.AddWithValue("@b", "%" + busqueda + "%");
            new SqlDataAdapter(cmd).Fill(dt);
            this.objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return dt;
        }

        private void habilitarCampos(bool habilitar)
        {
            this.nueva = habilitar;
            // One value drives both groups: capture fields enabled means search disabled, and
            // nueva follows the same value.
            this.txtSerie.Enabled = this.txtFolio.Enabled = this.cmbProveedor.Enabled = this.dtpFecha.Enabled = habilitar;
            this.toolBtnNuevo.Enabled = this.toolBtnBuscar.Enabled = this.toolTxtCampoBuscar.Enabled = !habilitar;
        }

        private void limpiarCampos()
        {
            this.txtSerie.Text = "";
            this.txtFolio.Text = "";
            // Index 0 when there are suppliers; -1 leaves none selected, which the Aceptar check
            // catches through SelectedValue == null.
            this.cmbProveedor.SelectedIndex = this.cmbProveedor.Items.Count > 0 ? 0 : -1;
            this.dtpFecha.Value = DateTime.Today;
        }

        private void toolBtnNuevo_Click(object sender, EventArgs e)
        {
            this.limpiarCampos();
            // Dropping old search results keeps a grid click from loading a found invoice over the
            // one being captured.
            this.dgResultados.DataSource = null;
            this.habilitarCampos(true);
            this.txtSerie.Focus();
        }

        private void toolBtnAceptar_Click(object sender, EventArgs e)
        {
            // Outside capture mode Aceptar only closes; nothing is saved.
            if (!this.nueva)
            {
                this.Close();
                return;
            }

            int folio;
            if (this.txtSerie.Text.Trim().Equals("") || this.txtFolio.Text.Trim().Equals("") || this.cmbProveedor.SelectedValue == null)
            {
                MessageBox.Show("Faltan campos por llenar.", "Costeo de pedimentos.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Folio must parse as an int: "00123" is stored as 123, while "12A" or a number beyond
            // int range is rejected.
            if (!int.TryParse(this.txtFolio.Text.Trim(), out folio))
            {
                MessageBox.Show("El folio de la factura debe ser numérico.", "Costeo de pedimentos.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SqlConnection conexion = this.objFuncionesConexionSQL.doConexionSQL("");
            // Next id is the current maximum plus one, read on the same connection just before the
            // insert: a maximum of 41 gives 42, and an empty table gives 1.
            int idDocumento = Convert.ToInt32(new SqlCommand("SELECT ISNULL(MAX(IdDocumento), 0) + 1 FROM FacturaTemporal", conexion).ExecuteScalar());
            SqlCommand cmd = new SqlCommand("INSERT INTO FacturaTemporal (IdDocumento, Serie, Folio, Proveedor, Fecha) VALUES (@id, @serie, @folio, @proveedor, @fecha)", conexion);
            cmd.Parameters.AddWithValue("@id", idDocumento);
            cmd.Parameters.AddWithValue("@serie", this.txtSerie.Text.Trim());
            cmd.Parameters.AddWithValue("@folio", folio);
            // Stores the supplier's displayed name as text, while the link row below stores its
            // numeric id.
            cmd.Parameters.AddWithValue("@proveedor", this.cmbProveedor.Text);
            cmd.Parameters.AddWithValue("@fecha", this.dtpFecha.Value.Date);
            cmd.ExecuteNonQuery();
            // The search reads the supplier back by joining on this IdMovimientoRel = 0 row.
            cmd = new SqlCommand("INSERT INTO MovimientosDocumento (IdDocumento, IdCliente, IdPedimento, IdMovimientoRel) VALUES (@id, @idProveedor, -1, 0)", conexion);
            cmd.Parameters.AddWithValue("@id", idDocumento);
            cmd.Parameters.AddWithValue("@idProveedor", Convert.ToInt32(this.cmbProveedor.SelectedValue));
            cmd.ExecuteNonQuery();
            this.objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            // Locking the fields resets nueva, so pressing Aceptar again closes the form instead
            // of inserting a second copy.
            this.habilitarCampos(false);
            MessageBox.Show("La factura se ha guardado satisfactoriamente.", "Costeo de pedimentos.", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolBtnCancelar_Click(object sender, EventArgs e)
        {
            // Closes only when idle with no search results; otherwise the first Cancelar clears
            // fields and grid, and a second one closes.
            if (!this.nueva && this.dgResultados.DataSource == null)
            {
                this.Close();
                return;
            }

            this.limpiarCampos();
            this.dgResultados.DataSource = null;
            this.habilitarCampos(false);
        }

        private void toolBtnBuscar_Click(object sender, EventArgs e)
        {
            // LEFT JOIN keeps invoices that have no link row; their IdCliente comes back DBNull
            // and cargarFactura leaves the supplier as it was. Newest first, so row 0 is the
            // highest IdDocumento.
            DataTable dt = this.consultar(
                "SELECT ft.IdDocumento, ft.Serie, ft.Folio, ft.Proveedor, ft.Fecha, md.IdCliente FROM FacturaTemporal ft " +
                "LEFT JOIN MovimientosDocumento md ON ft.IdDocumento = md.IdDocumento AND md.IdMovimientoRel = 0 " +
                "WHERE ft.Serie LIKE @b OR CAST(ft.Folio AS nvarchar(20)) LIKE @b ORDER BY ft.IdDocumento DESC",
                this.toolTxtCampoBuscar.Text.Trim());
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("No se encontró ninguna factura con esa serie o folio.", "Costeo de pedimentos.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            this.dgResultados.DataSource = dt;
            // Hidden only in the grid; cargarFactura still reads both columns from the DataTable.
            this.dgResultados.Columns["IdDocumento"].Visible = false;
            this.dgResultados.Columns["IdCliente"].Visible = false;
            // Loads the first row; the fields stay disabled because nueva is still false, so this
            // is view-only.
            this.cargarFactura(0);
        }

        private void cargarFactura(int renglon)
        {
            // Reads from the bound DataTable, where the hidden IdCliente column is still present.
            DataRow dr = ((DataTable)this.dgResultados.DataSource).Rows[renglon];
            this.txtSerie.Text = dr["Serie"].ToString();
            this.txtFolio.Text = dr["Folio"].ToString();
            if (dr["IdCliente"] != DBNull.Value)
            {
                this.cmbProveedor.SelectedValue = dr["IdCliente"];
            }

            if (dr["Fecha"] != DBNull.Value)
            {
                // The value is cast straight to DateTime, so the Fecha column must come back as a
                // date type.
                this.dtpFecha.Value = (DateTime)dr["Fecha"];
            }
        }

        private void dgResultados_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, which would index outside the table.
            if (e.RowIndex >= 0)
            {
                this.cargarFactura(e.RowIndex);
            }
        }

        private void toolTxtCampoBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the search box runs the same search as the Buscar button.
            if (e.KeyChar == (char)Keys.Enter) this.toolBtnBuscar_Click(sender, e);
        }

        /// <summary>
        /// Labels and fields are placed in one loop, 30 px apart: row i's label sits at y = 43 +
        /// 30i and its field at y = 40 + 30i, so Fecha (i = 3) lands at y = 130; only the supplier
        /// combo (i = 2) is widened to 330.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolSubMenuFacturas = new ToolStrip();
            this.toolBtnNuevo = new ToolStripButton("Nuevo", CosteoDePedimentos.Properties.Resources.toolAgregar, this.toolBtnNuevo_Click);
            this.toolTxtCampoBuscar = new ToolStripTextBox();
            this.toolBtnBuscar = new ToolStripButton("Buscar", CosteoDePedimentos.Properties.Resources.toolBuscar, this.toolBtnBuscar_Click);
            this.toolBtnCancelar = new ToolStripButton("Cancelar", CosteoDePedimentos.Properties.Resources.toolCancelar, this.toolBtnCancelar_Click);
            this.toolBtnAceptar = new ToolStripButton("Aceptar", CosteoDePedimentos.Properties.Resources.toolAceptar, this.toolBtnAceptar_Click);
            this.txtSerie = new TextBox();
            this.txtFolio = new TextBox();
            this.cmbProveedor = new ComboBox();
            this.dtpFecha = new DateTimePicker();
            this.dgResultados = new DataGridView();
            this.SuspendLayout();

            this.toolBtnNuevo.ToolTipText = "Nueva factura";
            this.toolBtnBuscar.ToolTipText = "Buscar factura por serie o folio";
            this.toolTxtCampoBuscar.BorderStyle = BorderStyle.FixedSingle;
            this.toolTxtCampoBuscar.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            this.toolTxtCampoBuscar.ToolTipText = "Serie o folio";
            this.toolTxtCampoBuscar.KeyPress += this.toolTxtCampoBuscar_KeyPress;
            this.toolBtnCancelar.Alignment = ToolStripItemAlignment.Right;
            this.toolBtnAceptar.Alignment = ToolStripItemAlignment.Right;
            this.toolSubMenuFacturas.GripStyle = ToolStripGripStyle.Hidden;
            this.toolSubMenuFacturas.RenderMode = ToolStripRenderMode.Professional;
            this.toolSubMenuFacturas.Items.AddRange(new ToolStripItem[] {
                this.toolBtnNuevo, new ToolStripSeparator(), this.toolBtnBuscar, this.toolTxtCampoBuscar,
                this.toolBtnCancelar, this.toolBtnAceptar });

            string[] etiquetas = { "Serie", "Folio", "Proveedor", "Fecha" };
            Control[] campos = { this.txtSerie, this.txtFolio, this.cmbProveedor, this.dtpFecha };
            for (int i = 0; i < campos.Length; i++)
            {
                this.Controls.Add(new Label { Text = etiquetas[i], Location = new System.Drawing.Point(15, 43 + (i * 30)), AutoSize = true });
                campos[i].Location = new System.Drawing.Point(95, 40 + (i * 30));
                campos[i].Size = new System.Drawing.Size(i == 2 ? 330 : 150, 20);
                this.Controls.Add(campos[i]);
            }

            this.txtSerie.MaxLength = 20;
            this.cmbProveedor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtpFecha.Format = DateTimePickerFormat.Short;

            this.dgResultados.AllowUserToAddRows = false;
            this.dgResultados.AllowUserToDeleteRows = false;
            this.dgResultados.ReadOnly = true;
            this.dgResultados.MultiSelect = false;
            this.dgResultados.RowHeadersVisible = false;
            this.dgResultados.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgResultados.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgResultados.Location = new System.Drawing.Point(15, 165);
            this.dgResultados.Size = new System.Drawing.Size(490, 150);
            this.dgResultados.CellClick += this.dgResultados_CellClick;

            this.ClientSize = new System.Drawing.Size(520, 330);
            this.Controls.Add(this.dgResultados);
            this.Controls.Add(this.toolSubMenuFacturas);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmFacturas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Costeo de pedimentos - Facturas";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
