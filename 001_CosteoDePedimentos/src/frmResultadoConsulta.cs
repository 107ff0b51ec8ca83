/*
 * Shows a DataTable of search results and hands back the row the user picks. A caller creates it
 * with a tipo, passes the table and a text through setActualziarGrid before showing it, and reads
 * the getters after it closes. Double-click, Aceptar or Enter store the current row's values and
 * close the form. Cancelar or Escape close it with idBusqueda 0 and empty strings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CosteoDePedimentos
{
    /// <summary>
    /// Lista los resultados de una búsqueda para elegir uno. La columna 0 trae el id; con tipo 0
    /// (productos) las columnas 1 y 2 traen código y nombre; con tipo 2 (pedimentos) la columna 2
    /// trae la fecha, y el texto que recibe setActualziarGrid es su formato.
    /// </summary>
    public class frmResultadoConsulta : Form
    {
        private int tipo;
        private string formato = "";
        private int idBusqueda = 0;
        private string codigo = "";
        private string nomProducto = "";

        private DataGridView dgResultados;
        private Button btnAceptar;
        private Button btnCancelar;

        public frmResultadoConsulta(int tipo)
        {
            InitializeComponent();
            this.tipo = tipo;
        }

        public void setActualziarGrid(DataTable dt, string texto)
        {
            if (tipo == 2)
                formato = texto;
            else if (!texto.Equals(""))
                Text = "Resultados de " + texto;
            dgResultados.DataSource = dt;
        }

        public int getIdBusqueda() { return idBusqueda; }

        public string getCodigo() { return codigo; }

        public string getNomProducto() { return nomProducto; }

        private void frmResultadoConsulta_Load(object sender, EventArgs e)
        {
            // Runs on Load, so setActualziarGrid must come before the form is shown for the format
            // to apply; the column count check avoids an index error on narrow tables.
            if (tipo == 2 && dgResultados.Columns.Count > 2)
                dgResultados.Columns[2].DefaultCellStyle.Format = formato;
        }

        private void elegir()
        {
            // An empty grid has no current row, so Aceptar then leaves the form open.
            if (dgResultados.CurrentRow == null)
                return;
            DataGridViewCellCollection celdas = dgResultados.CurrentRow.Cells;
            idBusqueda = Convert.ToInt32(celdas[0].Value);
            // Any row with three or more cells fills these, whatever tipo is.
            if (celdas.Count > 2)
            {
                codigo = celdas[1].Value.ToString();
                nomProducto = celdas[2].Value.ToString();
            }
            Close();
        }

        private void dgResultados_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the column header, which selects nothing.
            if (e.RowIndex >= 0)
                elegir();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            elegir();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Diseño de la forma
        private void InitializeComponent()
        {
            this.dgResultados = new DataGridView();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgResultados)).BeginInit();
            this.SuspendLayout();
            this.dgResultados.AllowUserToAddRows = false;
            this.dgResultados.AllowUserToDeleteRows = false;
            this.dgResultados.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgResultados.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgResultados.Location = new Point(12, 12);
            this.dgResultados.MultiSelect = false;
            this.dgResultados.ReadOnly = true;
            this.dgResultados.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgResultados.Size = new Size(560, 300);
            this.dgResultados.CellDoubleClick += new DataGridViewCellEventHandler(this.dgResultados_CellDoubleClick);
            this.btnAceptar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAceptar.Location = new Point(416, 322);
            this.btnAceptar.Size = new Size(75, 25);
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.btnCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancelar.Location = new Point(497, 322);
            this.btnCancelar.Size = new Size(75, 25);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(584, 359);
            this.Controls.Add(this.dgResultados);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Resultados de la búsqueda";
            this.Load += new EventHandler(this.frmResultadoConsulta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgResultados)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
