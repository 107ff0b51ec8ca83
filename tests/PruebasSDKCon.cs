/*
 * Tests the SDKCon program, which takes a pedimento from the CESA database and produces purchase
 * documents, movements, cost layers and balances. The results are read back as pipe-separated
 * lines in movimientos.txt inside a temporary company folder. Each test instance writes a
 * connection ini and creates the company folder with provider and product files. It then resets
 * the concept and company tables and inserts a pedimento with a fresh Id, and Dispose deletes the
 * folder. Proveedor adds a provider with one detail line, Correr runs the form in its own message
 * loop, and Registro reads back the records of one type.
 */
extern alias SDKConApp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SDKConApp::SDKCon;
using Xunit;

namespace Pruebas
{
    public class PruebasSDKCon : IDisposable
    {
        /// <summary>
        /// Passed to the program as its third argument; the constructor writes it into the program
        /// folder.
        /// </summary>
        const string Config = "SDKConPruebas.ini";
        /// <summary>
        /// xUnit creates a new instance per test, so every test gets its own empty company folder.
        /// </summary>
        readonly string empresa = Path.Combine(Path.GetTempPath(), "SDKConPruebas" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Evaluated before the constructor body runs: one past the current maximum, or 1 on an
        /// empty table. The pedimento row, detail rows and provider codes all derive from it.
        /// </summary>
        readonly int id = Convert.ToInt32(Ayudante.Sql("CESA", "SELECT ISNULL(MAX(Id), 0) + 1 FROM BRAMENEX_Pedimentos"));

        public PruebasSDKCon()
        {
            File.WriteAllText(Path.Combine(Ayudante.CarpetaPrograma, Config), $"inst_MSSQL=\"{Ayudante.Servidor}\";\nuser_MSSQL=\"{Ayudante.Usuario}\";\npass_MSSQL=\"{Ayudante.Contrasena}\";\nbd_CESA=\"CESA\";\nuser_com=\"SUPERVISOR\";\npass_com=\"x\";\nuser_con=\"SUPERVISOR\";\npass_con=\"x\";\n");
            Directory.CreateDirectory(empresa);
            File.WriteAllText(Path.Combine(empresa, "proveedores.txt"), "CCODIGOCLIENTE|CRAZONSOCIAL\nPA|Proveedor A\nPB|Proveedor B\n");
            File.WriteAllText(Path.Combine(empresa, "productos.txt"), "CCODIGOPRODUCTO|CNOMBREPRODUCTO\nART1|Lamina\n");
            // Deleting first leaves exactly one active concept '21' and one company row pointing
            // at the temporary folder. The pedimento carries exchange rate 20 and the Cossib text
            // that later appears in each CAPA record.
            Ayudante.Sql("CESA", "DELETE FROM Concepto_Compra_Aduana DELETE FROM BRAMENEX_Config_Empresa INSERT INTO Concepto_Compra_Aduana VALUES ('21', 1) INSERT INTO BRAMENEX_Config_Empresa VALUES (1, @p0, 0) "
                + "INSERT INTO BRAMENEX_Pedimentos (Id, foPed, Numtipcam, valmerc, Observaciones, Cossib) VALUES (@p1, '4001234', 20, 30000, 'Obs', '24 47 3601 4001234')", empresa, id);
        }

        public void Dispose() => Directory.Delete(empresa, true);

        /// <summary>
        /// The provider code is id * 10 + nCta, e.g. id 7 and nCta 2 give "72", so each detail line
        /// gets its own provider. Each line is quantity 100 at price 50, totalling 10000. A status
        /// other than the default "A" makes the program report that there are no movements.
        /// </summary>
        void Proveedor(string clave, string moneda, int nCta, string estado = "A")
        {
            string codigo = (id * 10 + nCta).ToString();
            Ayudante.Sql("COMERCIAL_CONTROL_COMPLETO", "INSERT INTO Proveedores VALUES (@p0, @p1, @p2)", codigo, moneda, estado);
            Ayudante.Sql("CESA", "INSERT INTO Documentos VALUES (@p0, @p1, @p2, 1) INSERT INTO BRAMENEX_PedimentosDet (Id, idPedimento, FACPROVEE, nCta, setCod, PorcIncremento, CostoAdicional, cso, Fuente, Codart, Almacen, Cantidad, Precio, ValorTotal, idFac, idFol) "
                + "VALUES (@p0, @p0, @p1, @p3, 'C', 10, 0.5, 0, @p0, 'ART1', '1', 100, 50, 10000, @p1, @p3)", id, codigo, clave, nCta);
        }

        List<string> Correr(string pedimento = null, string archivo = Config)
        {
            // Saved because running the program can change the current directory; the finally
            // restores it for the other tests.
            string carpeta = Environment.CurrentDirectory;
            // Arguments are the pedimento (the inserted Id unless a test overrides it), the Id
            // again, the config file and the date that appears in the records.
            var forma = new frmSDKCon(new[] { pedimento ?? id.ToString(), id.ToString(), archivo, "20240115" });
            // A Windows Forms timer fires on the UI thread inside Application.Run, so a run that
            // hangs closes after 30 seconds instead of blocking the test.
            using (var limite = new Timer { Interval = 30000, Enabled = true })
            {
                limite.Tick += (s, e) => forma.Close();
                try { return Ayudante.ConMensajes(() => Application.Run(forma)); }
                finally { Environment.CurrentDirectory = carpeta; }
            }
        }

        string[][] Registro(string tipo)
        {
            string archivo = Path.Combine(empresa, "movimientos.txt");
            // Returns an empty array when the program wrote no file, so the assertions on missing
            // records still work.
            return File.Exists(archivo) ? File.ReadAllLines(archivo).Select(l => l.Split('|')).Where(c => c[0] == tipo).ToArray() : new string[0][];
        }

        /// <summary>
        /// Reads 1 after a successful run and stays 0 when the input is rejected.
        /// </summary>
        int Procesado => Convert.ToInt32(Ayudante.Sql("CESA", "SELECT Procesado FROM BRAMENEX_Pedimentos WHERE Id = @p0", id));

        [Fact]
        public void S1_CadaProveedorTieneSuCompraConMovimientosYSaldo()
        {
            Proveedor("PA", "0(MN)", 1);
            Proveedor("PB", "1(Dolar)", 2);
            var mensajes = Correr();
            var docs = Registro("DOC");
            Assert.Equal(new[] { "PA", "PB" }, docs.Select(d => d[6]));
            Assert.Equal(new[] { "1", "2" }, docs.Select(d => d[4]));
            // Each movement's field 2 equals its document's field 1, in the same order, so every
            // movement belongs to its provider's document.
            Assert.Equal(docs.Select(d => d[1]), Registro("MOV").Select(m => m[2]));
            // The peso provider's price is 72.5 while the dollar provider keeps 60, matching the
            // theory below.
            Assert.Equal(new[] { "72.5", "60" }, Registro("MOV").Select(m => m[7]));
            Assert.Equal(Enumerable.Repeat("100|24 47 3601 4001234|47|20|20240115", 2), Registro("CAPA").Select(c => string.Join("|", c.Skip(2))));
            Assert.Equal(new[] { "1", "2" }, Registro("SALDO").Select(s => s[3]));
            // El recibo y el saldo llevan la fecha que recibe el programa.
            Assert.Equal(new[] { "20240115", "20240115", "20240115", "20240115" }, Registro("CARGOABONO").Select(c => c[5]).Concat(Registro("SALDO").Select(s => s[9])));
            Assert.Equal(1, Procesado);
            // The single closing message lists the generated document identifiers, separated by
            // commas.
            Assert.Equal(new[] { "Se generaron los documentos: \n" + string.Join(", ", docs.Select(d => d[1])) }, mensajes);
        }

        [Theory]
        [InlineData("23(Pesos Bas Inm.)", "72.5")]
        [InlineData("Canasta Básica Pesos", "72.5")]
        [InlineData("COP", "72.5")]
        [InlineData("2(Euro)", "60")]
        public void S1_ElPrecioSeProrrateaSoloEnMonedasDePesos(string moneda, string precio)
        {
            // Names containing Pesos and the code COP all give 72.5, while Euro gives 60 like the
            // dollar.
            Proveedor("PA", moneda, 1);
            Correr();
            Assert.Equal(precio, Registro("MOV").Single()[7]);
        }

        [Fact]
        public void S1_SinPedimentoAnotaObservacionesEnLugarDeCapas()
        {
            // Applies to every config row, so the run takes the branch without pedimento.
            Ayudante.Sql("CESA", "UPDATE BRAMENEX_Config_Empresa SET Sin_Pedimento = 1");
            Proveedor("PA", "0(MN)", 1);
            Correr();
            Assert.Empty(Registro("CAPA"));
            Assert.Equal("100", Registro("MOV").Single()[6]);
            // The \n inside the expected text is a literal backslash-n written to the file, not a
            // line break.
            Assert.Equal(new[] { "COBSERVACIONES1|Aduana47\\nTipo de Cambio20\\nFecha que entro 20240115\\n", "COBSERVANALITICA|100" }, Registro("DATOMOV").Select(d => d[2] + "|" + d[3]));
            Assert.Single(Registro("SALDO"));
            Assert.Equal(1, Procesado);
        }

        [Theory]
        [InlineData("12a", Config, 1, "A", "El identificador del pedimento o del documento no es válido")]
        [InlineData(null, "NoExiste.ini", 1, "A", "No se cargaron los parámetros de conexión correctamente")]
        [InlineData(null, Config, 0, "A", "No existe el código de concepto, revise la configuración")]
        [InlineData(null, Config, 1, "B", "No existen movimientos para el documento, revise la información")]
        public void S1_LaEntradaEquivocadaDaSuMensajeYNoHaceNada(string pedimento, string archivo, int conceptoActivo, string estado, string mensaje)
        {
            // A value of 0 deactivates the only concept row, which produces the missing-concept
            // message.
            Ayudante.Sql("CESA", "UPDATE Concepto_Compra_Aduana SET fcp_Activado = @p0", conceptoActivo);
            Proveedor("PA", "0(MN)", 1, estado);
            // Every rejected case yields exactly one message, no DOC record and Procesado left at
            // 0.
            Assert.Equal(new[] { mensaje }, Correr(pedimento, archivo));
            Assert.Empty(Registro("DOC"));
            Assert.Equal(0, Procesado);
        }

        [Fact]
        public void S1_SinLaLlaveDelSdkDiceQueNoEstaInstalado()
        {
            // Otro dominio lee el registro de una carpeta vacía.
            string vacio = Directory.CreateDirectory(empresa + "Registro").FullName, antes = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            // Mono reads the registry from this variable's folder, so the new domain sees an empty
            // registry without the SDK key. The finally restores the variable and deletes the
            // folder.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", vacio);
            var dominio = AppDomain.CreateDomain("SinSDK", null, AppDomain.CurrentDomain.SetupInformation);
            try { Assert.Equal("CONTPAQ I no se encuentra instalado de manera correcta", ((AbrirEmpresa)dominio.CreateInstanceAndUnwrap(typeof(AbrirEmpresa).Assembly.FullName, typeof(AbrirEmpresa).FullName)).Abrir(empresa)); }
            finally { AppDomain.Unload(dominio); Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", antes); Directory.Delete(vacio, true); }
        }

        /// <summary>
        /// Deriving from MarshalByRefObject makes CreateInstanceAndUnwrap return a proxy, so Abrir
        /// runs inside the domain with the empty registry.
        /// </summary>
        public class AbrirEmpresa : MarshalByRefObject
        {
            public string Abrir(string ruta) => new clsComercial().doAbreEmpresaComercial(ruta, "SUPERVISOR", "x", "SUPERVISOR", "x");
        }

        [Fact]
        public void S1_OrdenDeCompraRecibeSusMovimientosYSinMonedaNoSeDaDeAlta()
        {
            var sdk = new clsFuncionesSDKC();
            double folio = 0;
            // cierreEmpresa runs in the finally, so the company is closed even when an assert
            // fails.
            Assert.True(sdk.setAbreEmpresa(empresa));
            try
            {
                Assert.NotEqual(0, sdk.doAltaOrdenCompra("PA", "0", "0", "1", "MN", "21", "21", "Obs", ref folio));
                // Currency "1" is refused and returns 0, while "MN" was accepted. The one movement
                // added next therefore joins the single accepted document.
                Assert.Equal(0, sdk.doAltaOrdenCompra("PA", "0", "0", "1", "1", "21", "21", "Obs", ref folio));
                sdk.doAltaMovimientoOrdenCompra("ART1", "5", "10", "1", "1", "Obs", "Ref", false, null);
            }
            finally { sdk.cierreEmpresa(); }
            Assert.Equal(Registro("DOC").Single()[1], Registro("MOV").Single()[2]);
        }

        [Theory]
        [InlineData("Año/Mes/Dia", "yyyy/MM/dd")]
        [InlineData("Mes/Dia/Año", "MM/dd/yyyy")]
        public void FormatoDeFechaSigueElOrdenDelParametro(string parametro, string formato)
        {
            const string Bd = "CosteoDePedimentos", Condicion = " WHERE Parametro = 'Formato de Fecha'";
            // The original value is saved and written back in the finally, so other tests see the
            // date format unchanged.
            object antes = Ayudante.Sql(Bd, "SELECT Data FROM parametrossql" + Condicion);
            Ayudante.Sql(Bd, "UPDATE parametrossql SET Data = @p0" + Condicion, parametro);
            // The format follows the parameter's order, e.g. Mes/Dia/Año gives MM/dd/yyyy.
            try { using (var c = Ayudante.Conectar(Bd)) Assert.Equal(formato, new clsFuncionesSQL().MSSQLdoObtenerFormatoFecha(c)); }
            finally { Ayudante.Sql(Bd, "UPDATE parametrossql SET Data = @p0" + Condicion, antes); }
        }
    }
}
