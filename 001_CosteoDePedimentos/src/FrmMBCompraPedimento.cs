/*
 * Modal date prompt whose outcome lives in its own result field rather than the form's
 * DialogResult, so callers read result and Fecha after it closes. Fecha starts as the date passed
 * in, so it holds a value even after a cancel; only Aceptar, or Enter through AcceptButton, copies
 * the picker into it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CosteoDePedimentos
{
    /// <summary>
    /// Pide la fecha de procesado del pedimento. Aceptar deja result en Yes y la fecha elegida en
    /// Fecha; Cancelar o cerrar la ventana deja result en No.
    /// </summary>
    public class FrmMBCompraPedimento : Form
    {
        public DialogResult result = DialogResult.No;
        public DateTime Fecha;

        private Label lblMensaje;
        private DateTimePicker dtpFecha;
        private Button btnAceptar;
        private Button btnCancelar;

        public FrmMBCompraPedimento(string mensaje, DateTime fecha)
        {
            InitializeComponent();
            lblMensaje.Text = mensaje;
            dtpFecha.Value = fecha;
            Fecha = fecha;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Fecha = dtpFecha.Value;
            result = DialogResult.Yes;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Escape also lands here through CancelButton, leaving result at No.
            Close();
        }

        #region Diseño de la forma
        private void InitializeComponent()
        {
            this.lblMensaje = new Label();
            this.dtpFecha = new DateTimePicker();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            this.lblMensaje.Location = new Point(12, 12);
            this.lblMensaje.Size = new Size(316, 36);
            this.dtpFecha.Format = DateTimePickerFormat.Short;
            this.dtpFecha.Location = new Point(12, 54);
            this.dtpFecha.Size = new Size(150, 22);
            this.btnAceptar.Location = new Point(172, 90);
            this.btnAceptar.Size = new Size(75, 25);
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.btnCancelar.Location = new Point(253, 90);
            this.btnCancelar.Size = new Size(75, 25);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(340, 127);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.dtpFecha);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Compra del pedimento";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
