/*
 * Checks a database name, prepares it through clsCrearActualizarBD and writes it to
 * BDConection.ini only after both preparation calls return; a blank name or an exception leaves
 * the file as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CosteoDePedimentos
{
    /// <summary>
    /// Opciones Avanzadas -> Configuración de la empresa. Prepara la base de datos de la empresa con
    /// clsCrearActualizarBD y la guarda en BDConection.ini (bdEmpresa).
    /// </summary>
    public class frmConfiguracionEmpresa : Form
    {
        clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();

        private ToolStrip toolSubMenuEmpresa;
        private ToolStripButton toolBtnCancelar;
        private ToolStripButton toolBtnAceptar;
        private PictureBox pictureBox1;
        private Label lblBaseDatos;
        private TextBox txtBaseDatos;

        public frmConfiguracionEmpresa()
        {
            InitializeComponent();
        }

        private void toolBtnAceptar_Click(object sender, EventArgs e)
        {
            // Trimmed first, so a name of only spaces counts as blank and the stored name has no
            // outer spaces.
            string bd = txtBaseDatos.Text.Trim();
            if (bd.Equals(""))
            {
                MessageBox.Show("Faltan campos por llenar.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            clsCrearActualizarBD objCrearActualizarBD = new clsCrearActualizarBD();
            // Starts true so a database that validarBD rejects skips crearBaseDatos and still
            // counts as created; only crearBaseDatos can set it false.
            bool creada = true;
            bool actualizada;
            try
            {
                // Si la base existe (validarBD) se crean sus tablas; después se agregan las columnas nuevas.
                if (objCrearActualizarBD.validarBD(bd))
                    creada = objCrearActualizarBD.crearBaseDatos(bd);
                // Runs in both branches, so columns are checked even when table creation was
                // skipped or returned false.
                actualizada = objCrearActualizarBD.ValidarTablasNuevas(bd);
            }
            catch (Exception)
            {
                // La base no se pudo abrir (doConexionSQL da null): el archivo no se toca.
                MessageBox.Show("No se pudo abrir la base de datos " + bd + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reached only when neither call threw, so the file is written even if creada or
            // actualizada came back false; the message below says which case it was.
            objFuncionesConexionSQL.setParametrosConexionEmpresa(bd);

            if (creada && actualizada)
                MessageBox.Show("La base de datos " + bd + " quedó configurada para la empresa.", "Configuración de la empresa", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("La base de datos " + bd + " quedó configurada para la empresa, pero no se pudieron crear o actualizar todas sus tablas (si ya estaba preparada, ya existen).", "Configuración de la empresa", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Closes only after a save; a blank name or an open error keeps the form up for
            // another try.
            Close();
        }

        private void toolBtnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.toolSubMenuEmpresa = new ToolStrip();
            this.toolBtnCancelar = new ToolStripButton();
            this.toolBtnAceptar = new ToolStripButton();
            this.pictureBox1 = new PictureBox();
            this.lblBaseDatos = new Label();
            this.txtBaseDatos = new TextBox();
            this.toolSubMenuEmpresa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolSubMenuEmpresa
            // 
            this.toolSubMenuEmpresa.BackColor = Color.DimGray;
            this.toolSubMenuEmpresa.GripStyle = ToolStripGripStyle.Hidden;
            this.toolSubMenuEmpresa.Items.AddRange(new ToolStripItem[] { this.toolBtnCancelar, this.toolBtnAceptar });
            this.toolSubMenuEmpresa.RenderMode = ToolStripRenderMode.Professional;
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
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CosteoDePedimentos.Properties.Resources.empresa03;
            this.pictureBox1.Location = new Point(12, 40);
            this.pictureBox1.Size = new Size(48, 48);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblBaseDatos
            // 
            this.lblBaseDatos.AutoSize = true;
            this.lblBaseDatos.Location = new Point(75, 42);
            this.lblBaseDatos.Text = "Base de datos de la empresa";
            // 
            // txtBaseDatos
            // 
            this.txtBaseDatos.Location = new Point(78, 62);
            this.txtBaseDatos.Size = new Size(220, 20);
            this.txtBaseDatos.TabIndex = 0;
            // 
            // frmConfiguracionEmpresa
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(314, 104);
            this.Controls.Add(this.txtBaseDatos);
            this.Controls.Add(this.lblBaseDatos);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.toolSubMenuEmpresa);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmConfiguracionEmpresa";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configuración de la empresa";
            this.toolSubMenuEmpresa.ResumeLayout(false);
            this.toolSubMenuEmpresa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
