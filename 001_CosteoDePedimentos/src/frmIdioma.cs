/*
 * Shows the date format string the program is using and lets the user pick one of three labels.
 * Aceptar writes the picked label into the parametrossql row whose Parametro is 'Formato de
 * Fecha'. The two static arrays are parallel, and the constructor uses that to turn the incoming
 * format string into a label. The form closes only when the UPDATE changed a row.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CosteoDePedimentos
{
    /// <summary>
    /// Opciones Avanzadas -> Configuración de idioma: muestra el formato de fecha en uso y guarda el
    /// elegido en parametrossql ('Formato de Fecha'), el renglón que lee MSSQLdoObtenerFormatoFecha
    /// al iniciar el programa.
    /// </summary>
    public class frmIdioma : Form
    {
        // Valores que guarda parametrossql, en el orden de los formatos que les da
        // MSSQLdoObtenerFormatoFecha.
        static readonly string[] valores = { "Año/Mes/Dia", "Mes/Dia/Año", "Mes-Dia-Año" };
        /// <summary>
        /// Parallel to valores: entry i here is the format for label i there, so a new format needs
        /// an entry at the same index in both arrays.
        /// </summary>
        static readonly string[] formatos = { "yyyy/MM/dd", "MM/dd/yyyy", "MM-dd-yyyy" };

        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();

        private ToolStrip toolSubMenuIdioma;
        private ToolStripButton toolBtnCancelar;
        private ToolStripButton toolBtnAceptar;
        private Label lblActual;
        private Label lblFormato;
        private ComboBox cmbFormato;

        public frmIdioma(string formatoFechaSQL)
        {
            InitializeComponent();
            lblActual.Text = "Formato de fecha actual: " + formatoFechaSQL;
            cmbFormato.Items.AddRange(valores);
            // Example: "MM/dd/yyyy" is at index 1, so "Mes/Dia/Año" is preselected. An unknown
            // format gives IndexOf -1, which Math.Max turns into 0, the first label. Items must be
            // added before this line, or setting the index throws.
            cmbFormato.SelectedIndex = Math.Max(0, Array.IndexOf(formatos, formatoFechaSQL));
        }

        private void toolBtnAceptar_Click(object sender, EventArgs e)
        {
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQL("");
            if (conexion == null)
                return;
            SqlCommand comando = new SqlCommand("UPDATE parametrossql SET Data = @Data WHERE Parametro = @Parametro", conexion);
            // Saves the label, not the format pattern; DropDownList keeps Text to one of the
            // valores entries.
            comando.Parameters.AddWithValue("@Data", cmbFormato.Text);
            comando.Parameters.AddWithValue("@Parametro", "Formato de Fecha");
            try
            {
                // ExecuteNonQuery returns the number of rows changed; 0 means no row has that
                // Parametro, and an UPDATE never creates one.
                if (comando.ExecuteNonQuery() > 0)
                {
                    MessageBox.Show("Formato de fecha guardado. Se usará la próxima vez que se inicie el programa.", "Configuración de idioma", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
                else
                    MessageBox.Show("No existe el parámetro 'Formato de Fecha'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo guardar el formato de fecha.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        private void toolBtnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.toolSubMenuIdioma = new ToolStrip();
            this.toolBtnCancelar = new ToolStripButton();
            this.toolBtnAceptar = new ToolStripButton();
            this.lblActual = new Label();
            this.lblFormato = new Label();
            this.cmbFormato = new ComboBox();
            this.toolSubMenuIdioma.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolSubMenuIdioma
            // 
            this.toolSubMenuIdioma.BackColor = Color.DimGray;
            this.toolSubMenuIdioma.GripStyle = ToolStripGripStyle.Hidden;
            this.toolSubMenuIdioma.Items.AddRange(new ToolStripItem[] { this.toolBtnCancelar, this.toolBtnAceptar });
            this.toolSubMenuIdioma.RenderMode = ToolStripRenderMode.Professional;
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
            // lblActual
            // 
            this.lblActual.AutoSize = true;
            this.lblActual.Location = new Point(12, 40);
            // 
            // lblFormato
            // 
            this.lblFormato.AutoSize = true;
            this.lblFormato.Location = new Point(12, 69);
            this.lblFormato.Text = "Formato de fecha";
            // 
            // cmbFormato
            // 
            this.cmbFormato.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFormato.Location = new Point(110, 66);
            this.cmbFormato.Size = new Size(150, 21);
            // 
            // frmIdioma
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(284, 104);
            this.Controls.Add(this.cmbFormato);
            this.Controls.Add(this.lblFormato);
            this.Controls.Add(this.lblActual);
            this.Controls.Add(this.toolSubMenuIdioma);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmIdioma";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configuración de idioma";
            this.toolSubMenuIdioma.ResumeLayout(false);
            this.toolSubMenuIdioma.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
