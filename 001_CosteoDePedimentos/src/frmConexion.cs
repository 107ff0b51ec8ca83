/*
 * Shows the stored connection settings, lets the user test the SQL server login, and saves all
 * fields. The constructor builds the controls, sets the window style and creates funcSQL. Load
 * then fills the boxes from funcSQL, but only when accesoD.txt exists beside the executable.
 * Aceptar saves through funcSQL and restarts the application. Every close, whether from Salir or
 * the title bar, passes through cerrando, which may exit the thread or cancel the close.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CosteoDePedimentos
{
    public partial class frmConexion : Form
    {
        clsFuncionesConexionSQL funcSQL;

        string[] accesoServidor;
        string[] accesoComercialContabilidad;

        public frmConexion()
        {
            InitializeComponent();
            configVentana();

            funcSQL = new clsFuncionesConexionSQL();
        }

        private void frmConexion_Load(object sender, EventArgs e)
        {
            CargarInformacionAcceso();
        }

        public void configVentana()
        {
            txtContrasena.PasswordChar = '●';
            txtConCom.PasswordChar = '●';
            txtConCon.PasswordChar = '●';

            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Because StartPosition is CenterScreen, the form is centered when it is shown, so
            // this location does not decide where it appears.
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        private void frmConexion_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Returning true cancels the close and keeps the form open.
            e.Cancel = cerrando();
        }

        private void CargarInformacionAcceso()
        {
            String dirArchivo = Path.GetDirectoryName(Application.ExecutablePath) + "\\accesoD.txt";
            if (File.Exists(dirArchivo))
            {
                // The boxes are filled from the arrays the two funcSQL calls return. A null result
                // leaves that group of boxes unchanged.
                accesoServidor = new string[4];
                accesoComercialContabilidad = new string[4];

                accesoServidor = funcSQL.getArchivoAccesoArreglo();
                accesoComercialContabilidad = funcSQL.getParametrosComercialContabilidad();

                if (accesoServidor != null)
                {
                    // Only indexes 0 to 2 are read here, so the returned array needs at least
                    // three entries.
                    txtServidor.Text = accesoServidor[0];
                    txtUsuario.Text = accesoServidor[1];
                    txtContrasena.Text = accesoServidor[2];
                }

                if (accesoComercialContabilidad != null)
                {
                    txtUsuCom.Text = accesoComercialContabilidad[0];
                    txtConCom.Text = accesoComercialContabilidad[1];

                    txtUsuCon.Text = accesoComercialContabilidad[2];
                    txtConCon.Text = accesoComercialContabilidad[3];
                }
            }
        }

        private Boolean cerrando()
        {
            // Entirely blank server data gets one message, and partly blank data gets another. For
            // example, with a server filled in and the user left empty, the else-if branch runs.
            if (txtServidor.Text.Trim().Length == 0 && txtUsuario.Text.Trim().Length == 0 && txtContrasena.Text.Trim().Length == 0)
            {
                DialogResult dialogResult = MessageBox.Show("Falta información de conexión al servidor de base de datos. ¿Desea cerrar el programa?", "Conexión de instalación", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dialogResult == DialogResult.Yes)
                {
                    // Execution continues to return false after ExitThread, so the close is not
                    // cancelled.
                    Application.ExitThread();
                }
                else
                    return true;
            }
            else if ((txtServidor.Text.Trim().Length == 0 || txtUsuario.Text.Trim().Length == 0) || txtContrasena.Text.Trim().Length == 0)
            {
                DialogResult dialogResult = MessageBox.Show("No se ha proporcionado toda la información de conexión. ¿Desea cerrar el programa?", "Conexión de instalación", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dialogResult == DialogResult.Yes)
                {
                    Application.ExitThread();
                }
                else
                    return true;
            }
            return false;
        }

        private void probarConexion()
        {
            Boolean resultado = false;

            // The arguments go in the order password, user, server.
            resultado = funcSQL.QueryProbarConexion(txtContrasena.Text, txtUsuario.Text, txtServidor.Text);

            if (resultado)
                MessageBox.Show("El acceso al servidor está disponible.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("No se pudo conectar con el Servidor de Bases de datos.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Trim makes whitespace-only text count as empty. The Comercial and Contabilidad
            // passwords are not checked, so they may be blank. The untrimmed text is what gets
            // saved.
            if (txtServidor.Text.Trim().Length > 0 && txtUsuario.Text.Trim().Length > 0 && txtContrasena.Text.Trim().Length > 0
                && txtUsuCom.Text.Trim().Length > 0 && txtUsuCon.Text.Trim().Length > 0)
            {
                funcSQL.setParametrosConexionSistema(txtServidor.Text, txtUsuario.Text, txtContrasena.Text, txtUsuCom.Text, txtConCom.Text, txtUsuCon.Text, txtConCon.Text);

                MessageBox.Show("Se guardó la configuración de conexión.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Restart closes the forms, which raises FormClosing. The three server fields were
                // checked above, so cerrando returns false and does not block the restart.
                Application.Restart();
            }
            else
                MessageBox.Show("Faltan campos por llenar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            probarConexion();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the check in cerrando still applies.
            this.Close();
        }
    }
}
