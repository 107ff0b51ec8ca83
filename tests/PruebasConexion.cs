/*
 * Tests the connection layer of the costing program against a live SQL Server. The tests cover the
 * connection form's test and accept buttons, the BDConection.ini file in the program folder, which
 * main-menu items are available, setting up a company database, and the About window. Forms are
 * never shown: the helpers fill text boxes by field name, and handlers are invoked by method name
 * through Ayudante.Clic. Several tests delete the ini file, so any test that needs a saved
 * connection first writes it with GuardarConexion.
 */
extern alias Costeo;
using System;
using System.IO;
using System.Windows.Forms;
using Costeo::CosteoDePedimentos;
using Xunit;

namespace Pruebas
{
    /// <summary>C1, C2, C3 y C8: conexión, menú principal, base de la empresa y Acerca de.</summary>
    public class PruebasConexion
    {
        /// <summary>
        /// Path of the file that clsFuncionesConexionSQL reads and writes; some tests delete it to
        /// reach the missing-file paths.
        /// </summary>
        static string Ini => Path.Combine(Ayudante.CarpetaPrograma, "BDConection.ini");

        /// <summary>
        /// Always writes the system connection; the company database is written only when a
        /// non-empty name is passed, so the default "" leaves any company entry untouched.
        /// </summary>
        static void GuardarConexion(string bdEmpresa = "")
        {
            new clsFuncionesConexionSQL().setParametrosConexionSistema(Ayudante.Servidor, Ayudante.Usuario, Ayudante.Contrasena, "SUPERVISOR", "", "SUPERVISOR", "");
            if (bdEmpresa != "") new clsFuncionesConexionSQL().setParametrosConexionEmpresa(bdEmpresa);
        }

        /// <summary>
        /// Server and user always come from Ayudante; only the password and txtUsuCom vary, so a
        /// test can try a wrong password or a blank field.
        /// </summary>
        static frmConexion Conexion(string contrasena, string usuarioCom)
        {
            var f = new frmConexion();
            Ayudante.Campo<TextBox>(f, "txtServidor").Text = Ayudante.Servidor;
            Ayudante.Campo<TextBox>(f, "txtUsuario").Text = Ayudante.Usuario;
            Ayudante.Campo<TextBox>(f, "txtContrasena").Text = contrasena;
            Ayudante.Campo<TextBox>(f, "txtUsuCom").Text = usuarioCom;
            Ayudante.Campo<TextBox>(f, "txtUsuCon").Text = "SUPERVISOR";
            return f;
        }

        [Fact]
        public void C1_ProbarDiceSiElServidorAceptaElAcceso()
        {
            Assert.Equal(new[] { "El acceso al servidor está disponible." }, Ayudante.ConMensajes(() => Ayudante.Clic(Conexion(Ayudante.Contrasena, "SUPERVISOR"), "btnTest_Click")));
            // The same form built with the password "equivocada" must report the failure message
            // instead of the success one.
            Assert.Equal(new[] { "No se pudo conectar con el Servidor de Bases de datos." }, Ayudante.ConMensajes(() => Ayudante.Clic(Conexion("equivocada", "SUPERVISOR"), "btnTest_Click")));
        }

        [Fact]
        public void C1_LaConexionGuardadaEsLaQueSeLeeYConecta()
        {
            GuardarConexion();
            // With no company saved, doConexionSQL("") opens the CosteoDePedimentos database,
            // which C3 contrasts after saving a company.
            using (var c = new clsFuncionesConexionSQL().doConexionSQL(""))
                Assert.Equal("CosteoDePedimentos", c.Database);
            // The fourth entry is null because GuardarConexion was called without a company
            // database.
            Assert.Equal(new[] { Ayudante.Servidor, Ayudante.Usuario, Ayudante.Contrasena, null }, new clsFuncionesConexionSQL().getArchivoAccesoArreglo());
            // A database name passed explicitly ends up as the Initial Catalog of the returned
            // string.
            Assert.Contains("Initial Catalog=OtraBD;", new clsFuncionesConexionSQL().getParamentrosConexion("OtraBD"));
        }

        [Fact]
        public void C1_AceptarConUnCampoVacioNoGuarda()
        {
            // Deleting first lets the later File.Exists check prove that a rejected accept wrote
            // nothing.
            File.Delete(Ini);
            // A single space in txtUsuCom is treated as an empty field.
            Assert.Equal(new[] { "Faltan campos por llenar." }, Ayudante.ConMensajes(() => Ayudante.Clic(Conexion(Ayudante.Contrasena, " "), "btnAceptar_Click")));
            Assert.False(File.Exists(Ini));
            Assert.False(new clsFuncionesConexionSQL().QueryProbarConexion(" ", Ayudante.Usuario, Ayudante.Servidor));
        }

        [Fact]
        public void C1_SinArchivoNoHayCadenaDeConexion()
        {
            File.Delete(Ini);
            string cadena = null;
            // cadena starts as null, so the following assert shows the method returns "" rather
            // than null after showing its message.
            Assert.Equal(new[] { "El archivo BDConection.ini no se encontro en el directorio de aplicación" }, Ayudante.ConMensajes(() => cadena = new clsFuncionesConexionSQL().getParamentrosConexion()));
            Assert.Equal("", cadena);
        }

        [Fact]
        public void C2_MenuPrincipalConLosMenusDelPrograma()
        {
            var menu = new frmMenuPrincipal(0, "yyyyMMdd", "");
            // The second Assert argument names the item, so a failure reports which menu was
            // wrong.
            foreach (var visible in new[] { "toolMenuCatalogos", "toolMenuOpcionesAvanzadas", "toolMenuAyuda", "toolMenuItemFacturas", "toolMenuItemPedimentos", "productosToolStripMenuItem", "toolMenuItemUsuarios", "toolMenuItemAcercaDe", "toolMenuSalir" })
                Assert.True(Ayudante.Campo<ToolStripMenuItem>(menu, visible).Available, visible);
            foreach (var oculto in new[] { "toolMenuReportes", "toolMenuItemImpuestos", "toolMenuItemSincronizar", "toolMenuItemConfiguracionIdioma", "toolMenuItemManualUsuario" })
                Assert.False(Ayudante.Campo<ToolStripMenuItem>(menu, oculto).Available, oculto);
        }

        [Fact]
        public void C3_LaEmpresaQuedaEnElArchivoYPreparada()
        {
            // The Ticks suffix gives each run a new database name, so CREATE DATABASE does not
            // clash with an earlier run.
            string bd = "Empresa" + DateTime.Now.Ticks;
            Ayudante.Sql("CosteoDePedimentos", "CREATE DATABASE " + bd);
            GuardarConexion();
            var f = new frmConfiguracionEmpresa();
            Ayudante.Campo<TextBox>(f, "txtBaseDatos").Text = bd;
            var mensajes = Ayudante.ConMensajes(() => Ayudante.Clic(f, "toolBtnAceptar_Click"));
            Assert.Equal(new[] { "La base de datos " + bd + " quedó configurada para la empresa." }, mensajes);
            // Accepting adds a bdEmpresa line to the ini file and seeds the new database with the
            // ADMINISTRADOR user and configuration rows.
            Assert.Contains("bdEmpresa=\"" + bd + "\";", File.ReadAllLines(Ini));
            Assert.Equal("ADMINISTRADOR", Ayudante.Sql(bd, "SELECT Usuario FROM scpcUsuarios"));
            Assert.Equal("N", Ayudante.Sql(bd, "SELECT TecladoNumerico FROM scpcConfiguracion WHERE Pedimentos = '1'"));
            Assert.True(new clsCrearActualizarBD().validarBD(bd));
            // After the company is saved, the same call that opened CosteoDePedimentos in the
            // earlier test now opens the company database.
            using (var c = new clsFuncionesConexionSQL().doConexionSQL(""))
                Assert.Equal(bd, c.Database);
        }

        [Fact]
        public void C8_AcercaDeAbreYCierra()
        {
            var menu = new frmMenuPrincipal(0, "yyyyMMdd", "");
            Assert.Equal(new[] { "Ventana:Acerca de..." }, Ayudante.ConMensajes(() => Ayudante.Clic(menu, "toolMenuItemAcercaDe_Click")));
        }
    }
}
