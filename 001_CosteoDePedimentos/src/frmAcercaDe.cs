/*
 * About box whose version label is filled at run time from Application.ProductVersion; its single
 * Aceptar button is both AcceptButton and CancelButton, so Enter and Escape both close it with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CosteoDePedimentos
{
    /// <summary>
    /// Ayuda -> Acerca de...: logotipo, nombre y versión del programa.
    /// </summary>
    public class frmAcercaDe : Form
    {
        private PictureBox pbLogo;
        private Label lblNombre;
        private Label lblVersion;
        private Button btnAceptar;

        public frmAcercaDe()
        {
            InitializeComponent();
            lblVersion.Text = "Versión " + Application.ProductVersion;
        }

        private void InitializeComponent()
        {
            this.pbLogo = new PictureBox();
            this.lblNombre = new Label();
            this.lblVersion = new Label();
            this.btnAceptar = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLogo
            // 
            this.pbLogo.Image = global::CosteoDePedimentos.Properties.Resources.logoAcercaDe2019;
            this.pbLogo.Location = new Point(12, 12);
            this.pbLogo.Size = new Size(128, 128);
            this.pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblNombre.Location = new Point(150, 40);
            this.lblNombre.Text = "Costeo de Pedimentos";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(152, 70);
            // 
            // btnAceptar
            // 
            this.btnAceptar.DialogResult = DialogResult.OK;
            this.btnAceptar.Location = new Point(267, 117);
            this.btnAceptar.Size = new Size(75, 23);
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            // 
            // frmAcercaDe
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnAceptar;
            this.ClientSize = new Size(354, 152);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.pbLogo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAcercaDe";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Acerca de...";
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
