/*
 * Shows the caller's DataTable in a grid that fills the window; the table is bound as given, and
 * adding, deleting and editing rows are all switched off in the grid.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CosteoDePedimentos
{
    /// <summary>
    /// Muestra una tabla de datos en una cuadrícula de solo lectura, con el título recibido.
    /// </summary>
    public class FrmResultadosDT : Form
    {
        private DataGridView dgResultados;

        public FrmResultadosDT(string titulo, DataTable dt)
        {
            InitializeComponent();
            Text = titulo;
            dgResultados.DataSource = dt;
        }

        #region Diseño de la forma
        private void InitializeComponent()
        {
            this.dgResultados = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgResultados)).BeginInit();
            this.SuspendLayout();
            this.dgResultados.AllowUserToAddRows = false;
            this.dgResultados.AllowUserToDeleteRows = false;
            this.dgResultados.Dock = DockStyle.Fill;
            this.dgResultados.ReadOnly = true;
            this.ClientSize = new Size(800, 400);
            this.Controls.Add(this.dgResultados);
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgResultados)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
