/*
 * Lists the rows of scpcImpuestos ordered by Folio and edits one at a time through two text boxes.
 * The field idImpuesto ties the handlers together: a grid click sets it to the clicked row's id,
 * Nuevo resets it to 0, and Aceptar inserts when it is 0 and otherwise updates that id. Every
 * database step opens its own connection and closes it before returning. After each save attempt
 * the fields are cleared and the grid is reloaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CosteoDePedimentos
{
    /// <summary>
    /// Catálogos -> Impuestos: lista scpcImpuestos (tabla de clsCrearActualizarBD); un renglón
    /// elegido se edita y Aceptar lo guarda; Nuevo limpia los campos para agregar uno.
    /// </summary>
    public class frmImpuestos : Form
    {
        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();

        /// <summary>
        /// Renglón en pantalla; 0 es uno nuevo.
        /// </summary>
        int idImpuesto = 0;

        private ToolStrip toolSubMenuImpuestos;
        private ToolStripButton toolBtnNuevo;
        private ToolStripButton toolBtnCancelar;
        private ToolStripButton toolBtnAceptar;
        private Label lblFolio;
        private TextBox txtFolio;
        private Label lblData;
        private TextBox txtData;
        private DataGridView dgvImpuestos;

        public frmImpuestos()
        {
            InitializeComponent();
        }

        private void frmImpuestos_Load(object sender, EventArgs e)
        {
            cargarImpuestos();
        }

        private void cargarImpuestos()
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQL("");
            if (conexion == null)
                return;
            DataTable tabla = new DataTable();
            try
            {
                new SqlDataAdapter("SELECT IDImpuesto, Folio, [Data] FROM scpcImpuestos ORDER BY Folio", conexion).Fill(tabla);
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudieron leer los impuestos.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The DataTable keeps its rows after the connection closes, so binding can come after
            // closing; after a read error the message shows first and the table is bound anyway.
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            dgvImpuestos.DataSource = tabla;
        }

        private void dgvImpuestos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a click on the column header, which has no row to copy.
            if (e.RowIndex < 0)
                return;
            DataGridViewRow renglon = dgvImpuestos.Rows[e.RowIndex];
            // These cell names are the column names of the SELECT in cargarImpuestos; changing
            // that query means changing these lookups.
            idImpuesto = Convert.ToInt32(renglon.Cells["IDImpuesto"].Value);
            txtFolio.Text = renglon.Cells["Folio"].Value.ToString();
            txtData.Text = renglon.Cells["Data"].Value.ToString();
        }

        private void toolBtnNuevo_Click(object sender, EventArgs e)
        {
            idImpuesto = 0;
            txtFolio.Text = "";
            txtData.Text = "";
        }

        private void toolBtnAceptar_Click(object sender, EventArgs e)
        {
            int folio;
            // Checked before any connection opens. Example: " 12 " trims to "12" and passes; "1a"
            // fails the parse, and a Data of only spaces fails the empty test.
            if (!int.TryParse(txtFolio.Text.Trim(), out folio) || txtData.Text.Trim().Equals(""))
            {
                MessageBox.Show("Faltan campos por llenar.\n\nEl folio debe ser numérico.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQL("");
            if (conexion == null)
                return;
            string consulta = idImpuesto == 0
                ? "INSERT INTO scpcImpuestos (Folio, [Data]) VALUES (@Folio, @Data)"
                : "UPDATE scpcImpuestos SET Folio = @Folio, [Data] = @Data WHERE IDImpuesto = @IDImpuesto";
            SqlCommand comando = new SqlCommand(consulta, conexion);
            comando.Parameters.AddWithValue("@Folio", folio);
            comando.Parameters.AddWithValue("@Data", txtData.Text.Trim());
            // Added for both queries so that one parameter list serves either one; the INSERT text
            // never refers to it.
            comando.Parameters.AddWithValue("@IDImpuesto", idImpuesto);
            try
            {
                comando.ExecuteNonQuery();
                MessageBox.Show("Impuesto guardado.", "Impuestos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo guardar el impuesto.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            // Reuses the Nuevo handler to set idImpuesto back to 0 and clear the fields, after a
            // failed save too, so the next Aceptar inserts unless a row is clicked again.
            toolBtnNuevo_Click(sender, e);
            cargarImpuestos();
        }

        private void toolBtnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.toolSubMenuImpuestos = new ToolStrip();
            this.toolBtnNuevo = new ToolStripButton();
            this.toolBtnCancelar = new ToolStripButton();
            this.toolBtnAceptar = new ToolStripButton();
            this.lblFolio = new Label();
            this.txtFolio = new TextBox();
            this.lblData = new Label();
            this.txtData = new TextBox();
            this.dgvImpuestos = new DataGridView();
            this.toolSubMenuImpuestos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImpuestos)).BeginInit();
            this.SuspendLayout();
            // 
            // toolSubMenuImpuestos
            // 
            this.toolSubMenuImpuestos.BackColor = Color.DimGray;
            this.toolSubMenuImpuestos.GripStyle = ToolStripGripStyle.Hidden;
            this.toolSubMenuImpuestos.Items.AddRange(new ToolStripItem[] { this.toolBtnNuevo, this.toolBtnCancelar, this.toolBtnAceptar });
            this.toolSubMenuImpuestos.RenderMode = ToolStripRenderMode.Professional;
            // 
            // toolBtnNuevo
            // 
            this.toolBtnNuevo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolBtnNuevo.Image = global::CosteoDePedimentos.Properties.Resources.toolAgregar;
            this.toolBtnNuevo.Text = "Nuevo";
            this.toolBtnNuevo.ToolTipText = "Nuevo impuesto";
            this.toolBtnNuevo.Click += new EventHandler(this.toolBtnNuevo_Click);
            // 
            // toolBtnCancelar
            // 
            this.toolBtnCancelar.Alignment = ToolStripItemAlignment.Right;
            this.toolBtnCancelar.ForeColor = SystemColors.ButtonFace;
            this.toolBtnCancelar.Image = global::CosteoDePedimentos.Properties.Resources.toolCancelar;
            this.toolBtnCancelar.Text = "Cancelar";
            this.toolBtnCancelar.Click += new EventHandler(this.toolBtnCancelar_Click);
            // 
            // toolBtnAceptar
            // 
            this.toolBtnAceptar.Alignment = ToolStripItemAlignment.Right;
            this.toolBtnAceptar.ForeColor = SystemColors.ButtonFace;
            this.toolBtnAceptar.Image = global::CosteoDePedimentos.Properties.Resources.toolAceptar;
            this.toolBtnAceptar.Text = "Aceptar";
            this.toolBtnAceptar.Click += new EventHandler(this.toolBtnAceptar_Click);
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.Location = new Point(12, 40);
            this.lblFolio.Text = "Folio";
            // 
            // txtFolio
            // 
            this.txtFolio.Location = new Point(60, 37);
            this.txtFolio.Size = new Size(80, 20);
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new Point(12, 66);
            this.lblData.Text = "Datos";
            // 
            // txtData
            // 
            this.txtData.Location = new Point(60, 63);
            this.txtData.Size = new Size(392, 20);
            // 
            // dgvImpuestos
            // 
            this.dgvImpuestos.AllowUserToAddRows = false;
            this.dgvImpuestos.AllowUserToDeleteRows = false;
            this.dgvImpuestos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvImpuestos.BackgroundColor = Color.White;
            this.dgvImpuestos.Location = new Point(12, 94);
            this.dgvImpuestos.ReadOnly = true;
            this.dgvImpuestos.RowHeadersVisible = false;
            this.dgvImpuestos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvImpuestos.Size = new Size(440, 200);
            this.dgvImpuestos.CellClick += new DataGridViewCellEventHandler(this.dgvImpuestos_CellClick);
            // 
            // frmImpuestos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(464, 306);
            this.Controls.Add(this.dgvImpuestos);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.txtFolio);
            this.Controls.Add(this.lblFolio);
            this.Controls.Add(this.toolSubMenuImpuestos);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmImpuestos";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Impuestos";
            this.Load += new EventHandler(this.frmImpuestos_Load);
            this.toolSubMenuImpuestos.ResumeLayout(false);
            this.toolSubMenuImpuestos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImpuestos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
