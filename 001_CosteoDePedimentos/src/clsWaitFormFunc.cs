/*
 * Shows a frmEspera wait window on a thread of its own, where ShowDialog runs a message loop that
 * keeps the window responsive while the calling thread works. The caller closes it later with
 * Close. Only one thread and form are tracked, so a second Show replaces the earlier thread
 * reference.
 */
using System.Threading;
using System.Windows.Forms;

namespace CosteoDePedimentos
{
    class clsWaitFormFunc
    {
        bool conMens;
        string mensaje;

        frmEspera wait;
        Thread loadThread;



        /// <summary>
        /// The wait form is assigned on the new thread; Close waits for it while that thread runs.
        /// </summary>
        public void Show(bool conMens = false, string mensaje = "")//Ventana de Espera sola
        {
            this.conMens = conMens;
            this.mensaje = mensaje;
            loadThread = new Thread(new ThreadStart(LoadingProcess));
            loadThread.Start();
        }

        public void Show(Form parent, bool conMens = false, string mensaje = "")//Ventana de Espera con un padre
        {
            this.conMens = conMens;
            this.mensaje = mensaje;
            loadThread = new Thread(new ParameterizedThreadStart(LoadingProcess));
            loadThread.Start(parent);
        }

        public void Close()
        {
            // Polls every 10 ms until the thread has created the form or has ended; if Show was
            // never called it returns at once.
            while (wait == null && loadThread != null && loadThread.IsAlive)
                Thread.Sleep(10);
            if (wait != null)
            {
                // BeginInvoke runs CloseWaitForm on the form's own thread and returns without
                // waiting for it.
                wait.BeginInvoke(new ThreadStart(wait.CloseWaitForm));
                wait = null;
                loadThread = null;
            }
        }

        private void LoadingProcess()
        {
            wait = new frmEspera(conMens, mensaje);
            wait.ShowDialog();
        }

        private void LoadingProcess(object parent)
        {
            Form appForm = parent as Form;
            wait = new frmEspera(appForm, conMens, mensaje);
            wait.ShowDialog();
        }
    }
}
