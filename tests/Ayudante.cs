extern alias Costeo;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;

// Las pruebas comparten BDConection.ini y los cuadros de mensaje: una a la vez.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Pruebas
{
    /// <summary>Lo que comparten las pruebas: la conexión al sustituto de SQL Server y los mensajes.</summary>
    static class Ayudante
    {
        public static readonly string Raiz = BuscarRaiz();
        static readonly Dictionary<string, string> servidor = File.ReadAllLines(Path.Combine(Raiz, "stubs/SqlServer/servidor.ini"))
            .Where(l => l.Contains("=") && !l.StartsWith("#")).GroupBy(l => l.Split('=')[0]).ToDictionary(g => g.Key, g => g.First().Split(new[] { '=' }, 2)[1]);

        public static string Servidor => "127.0.0.1," + servidor["puerto"];
        public static string Usuario => servidor["usuario"];
        public static string Contrasena => servidor["contrasena"];

        /// <summary>Carpeta donde los programas buscan sus archivos (Application.ExecutablePath).</summary>
        public static string CarpetaPrograma => Path.GetDirectoryName(Application.ExecutablePath);

        static string BuscarRaiz()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "CosteoDePedimentos.slnx"))) d = Path.GetDirectoryName(d);
            return d;
        }

        public static SqlConnection Conectar(string bd)
        {
            var c = new SqlConnection("Data Source=" + Servidor + ";User ID=" + Usuario + ";Password=" + Contrasena + ";Initial Catalog=" + bd);
            c.Open();
            return c;
        }

        /// <summary>Ejecuta SQL de preparación o de consulta; devuelve la primera columna de la primera fila.</summary>
        public static object Sql(string bd, string sql, params object[] valores)
        {
            using (var c = Conectar(bd))
            {
                var cmd = new SqlCommand(sql, c);
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Corre la acción en el hilo de la prueba; cada cuadro de mensaje que abre se contesta con su
        /// botón predeterminado (o con "responder", que recibe su texto) y su texto se devuelve.
        /// </summary>
        public static List<string> ConMensajes(Action accion, Func<string, DialogResult> responder = null)
        {
            var mensajes = new List<string>();
            var antes = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var reloj = new Timer { Interval = 100 };
            reloj.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Except(antes).ToList())
                {
                    antes.Add(f);
                    if (f.GetType().Name != "MessageBoxForm")
                    {
                        // Otra ventana modal abierta por la acción en este hilo: se anota su título y se cierra.
                        if (f.Modal && !f.InvokeRequired) { mensajes.Add("Ventana:" + f.Text); f.Close(); }
                        else antes.Remove(f);
                        continue;
                    }
                    string texto = string.Join("|", Todos(f).OfType<Label>().Select(l => l.Text).Concat(new[] { TextoMensaje(f) }).Where(t => !string.IsNullOrEmpty(t)));
                    mensajes.Add(texto);
                    DialogResult respuesta = responder != null ? responder(texto) : DialogResult.OK;
                    // Un mensaje del hilo de trabajo de un programa se cierra en su propio hilo.
                    Action cerrar = () => { f.DialogResult = respuesta; f.Close(); };
                    if (f.InvokeRequired) f.BeginInvoke(cerrar); else cerrar();
                }
            };
            reloj.Start();
            try { accion(); }
            finally { reloj.Stop(); reloj.Dispose(); }
            return mensajes;
        }

        /// <summary>Un campo privado de una forma (sus controles).</summary>
        public static T Campo<T>(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);

        /// <summary>Llama al manejador de evento privado "metodo" de la forma, como un clic.</summary>
        public static void Clic(object o, string metodo) =>
            o.GetType().GetMethod(metodo, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
             .Invoke(o, new object[] { o, EventArgs.Empty });

        static IEnumerable<Control> Todos(Control c) => c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Todos(h)));

        // El cuadro de mensaje de Mono dibuja su texto él mismo; lo guarda en el campo msgbox_text.
        static string TextoMensaje(Form f)
        {
            var campo = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return campo?.GetValue(f) as string;
        }
    }
}
