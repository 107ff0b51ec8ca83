using System;
using System.Windows.Forms;

namespace SDKCon
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmSDKCon(args));
        }
    }
}

namespace SDKCon.Properties
{
    // Las imágenes de SDKCon son las mismas de CosteoDePedimentos: una sola clase de recursos sirve a ambos.
    internal class Resources : CosteoDePedimentos.Properties.Resources { }
}
