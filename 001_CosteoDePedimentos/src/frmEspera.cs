using System;
using System.Drawing;
using System.Windows.Forms;

namespace CosteoDePedimentos
{
    /// <summary>
    /// Ventana de espera. clsWaitFormFunc la crea y la muestra en su propio hilo, y la cierra
    /// desde el hilo que la llamó.
    /// </summary>
    public class frmEspera : Form
    {
        private Label lblMensaje;
        private ProgressBar barraEspera;

        public frmEspera(bool conMens, string mensaje)
        {
            InitializeComponent();
            if (conMens)
                lblMensaje.Text = mensaje;
            // The handle is made here, on the wait thread, before clsWaitFormFunc keeps the form,
            // so its BeginInvoke finds a handle.
            CreateHandle();
        }

        public frmEspera(Form parent, bool conMens, string mensaje) : this(conMens, mensaje)
        {
            // The parent belongs to another thread: it is only used to place this window over it.
            if (parent != null)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(parent.Left + (parent.Width - Width) / 2, parent.Top + (parent.Height - Height) / 2);
            }
        }

        /// <summary>
        /// Termina la ventana poniendo su DialogResult: Close() no la cierra mientras otra ventana
        /// modal del hilo que la llamó la tiene deshabilitada.
        /// </summary>
        public void CloseWaitForm()
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(CloseWaitForm));
            else
                DialogResult = DialogResult.Cancel;
        }

        #region Diseño de la forma
        private void InitializeComponent()
        {
            this.lblMensaje = new Label();
            this.barraEspera = new ProgressBar();
            this.SuspendLayout();
            this.lblMensaje.Location = new Point(12, 12);
            this.lblMensaje.Size = new Size(276, 23);
            this.lblMensaje.Text = "Espere un momento, por favor...";
            this.lblMensaje.TextAlign = ContentAlignment.MiddleCenter;
            this.barraEspera.Location = new Point(12, 42);
            this.barraEspera.Size = new Size(276, 20);
            this.barraEspera.Style = ProgressBarStyle.Marquee;
            this.ClientSize = new Size(300, 76);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.barraEspera);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Text = "Procesando";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
