/*
 * Drives the invoice, customs-entry (pedimento) and product forms against the SQL Server
 * configured for the tests, reaching their private controls and handlers by reflection through
 * Ayudante. xUnit builds a new instance for each test, so the constructor rewrites BDConection.ini
 * in the program folder before every test, and Dispose disposes every form the test registered.
 * Seed rows take ids one above the current maximum, and series and pedimento numbers come from the
 * clock. Modal windows opened by a handler block the call, so Contestar answers them from a
 * UI-thread timer and returns their texts and grid row counts.
 */
extern alias Costeo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Costeo::CosteoDePedimentos;
using Xunit;

namespace Pruebas
{
    public class PruebasCatalogos : IDisposable
    {
        const string Bd = "CosteoDePedimentos";
        /// <summary>
        /// Every form a test creates or shows is added here, so Dispose can close it before the
        /// next test scans Application.OpenForms.
        /// </summary>
        readonly List<Form> formas = new List<Form>();

        public PruebasCatalogos()
        {
            // The forms read this file from the program folder, so it points them at the server,
            // user and password from servidor.ini. The remaining keys get fixed values.
            File.WriteAllLines(Path.Combine(Ayudante.CarpetaPrograma, "BDConection.ini"), new[] {
                "serverName=\"" + Ayudante.Servidor + "\";", "serverUser=\"" + Ayudante.Usuario + "\";", "serverPassword=\"" + Ayudante.Contrasena + "\";",
                "bdEmpresa=\"\";", "usuarioCom=\"a\";", "passwordCom=\"\";", "usuarioCon=\"a\";", "passwordCon=\"\";" });
        }

        public void Dispose() => formas.ForEach(f => f.Dispose());

        /// <summary>
        /// Registers the form for disposal and shows it. It returns the same instance so a call can
        /// wrap the constructor.
        /// </summary>
        T Mostrar<T>(T f) where T : Form { formas.Add(f); f.Show(); return f; }

        /// <summary>
        /// ISNULL turns the NULL that MAX gives on an empty table into 0, so the first id is 1;
        /// with a maximum of 41 the result is 42. The column and table names are concatenated into
        /// the SQL, so only constants are passed.
        /// </summary>
        static int Siguiente(string campo, string tabla) => Convert.ToInt32(Ayudante.Sql(Bd, "SELECT ISNULL(MAX(" + campo + "), 0) + 1 FROM " + tabla));

        static int NuevaFactura(string serie)
        {
            // Taking the larger of the two next ids keeps the IdDocumento free in both tables:
            // next ids of 11 and 16 give 16.
            int id = Math.Max(Siguiente("IdDocumento", "FacturaTemporal"), Siguiente("IdDocumento", "MovimientosDocumento"));
            Ayudante.Sql(Bd, "INSERT INTO FacturaTemporal (IdDocumento, Serie, Folio, Proveedor, Fecha) VALUES (@p0, @p1, @p0, 'Textiles Pacífico Import', GETDATE())", id, serie);
            // The movement row starts with IdPedimento -1 and IdMovimientoRel 0. C5 later checks
            // that processing the pedimento sets this row's IdPedimento to 0.
            Ayudante.Sql(Bd, "INSERT INTO MovimientosDocumento (IdDocumento, IdCliente, IdPedimento, IdMovimientoRel) VALUES (@p0, 2, -1, 0)", id);
            return id;
        }

        /// <summary>
        /// Ticks modulo 10^10 leave at most ten digits, so ticks of 1234567890123 give
        /// "P4567890123".
        /// </summary>
        static string Serie() => "P" + DateTime.Now.Ticks % 10000000000;

        static string NumeroLibre(string aduana)
        {
            // Two pairs of tick digits surround the customs code. Ticks ending in 4517 give
            // "17-070-45". The two DateTime.Now reads are separate and there are only 10,000
            // combinations, so the next line deletes any pedimento that already uses the number.
            string numero = (DateTime.Now.Ticks % 100).ToString("00") + "-" + aduana + "-" + (DateTime.Now.Ticks / 100 % 100).ToString("00");
            Ayudante.Sql(Bd, "DELETE FROM Pedimento WHERE NPedimento = @p0", numero);
            return numero;
        }

        /// <summary>Corre la acción contestando sus ventanas: elige el renglón "id" de los resultados, acepta la compra y anota mensajes y tablas.</summary>
        static List<string> Contestar(Action accion, int id = 0)
        {
            // Collects message-box texts and "title:rows" entries for result windows, in the order
            // they appear.
            var vistas = new List<string>();
            // A WinForms Timer ticks on the UI thread, so it still fires while the action sits in
            // a modal loop such as ShowDialog.
            var reloj = new Timer { Interval = 50 };
            reloj.Tick += (s, e) =>
            {
                // The snapshot from ToList is required because closing forms changes OpenForms
                // during the loop. Only visible forms are answered.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    switch (f.GetType().Name)
                    {
                        case "frmResultadoConsulta":
                            var dg = f.Controls.OfType<DataGridView>().Single();
                            // Selects the result row whose first cell equals id, for example the
                            // pedimento id passed by C5. First throws when no row has that id.
                            dg.CurrentCell = dg.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells[0].Value) == id).Cells[0];
                            Ayudante.Clic(f, "btnAceptar_Click");
                            break;
                        case "FrmMBCompraPedimento":
                            Ayudante.Clic(f, "btnAceptar_Click");
                            break;
                        case "FrmResultadosDT":
                            // Records the window title and its grid's row count, for example
                            // "Movimientos de P4567890123 16:1", then closes the window.
                            vistas.Add(f.Text + ":" + f.Controls.OfType<DataGridView>().Single().Rows.Count);
                            f.Close();
                            break;
                        case "MessageBoxForm":
                            // The message text is read from the msgbox_text field. Every message
                            // box is answered Yes, so confirmation prompts go ahead.
                            vistas.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f));
                            f.DialogResult = DialogResult.Yes;
                            f.Close();
                            break;
                    }
                }
            };
            reloj.Start();
            // The finally block stops the timer even when the action throws, as the Reactivar step
            // in C5 expects, so it cannot fire during later tests.
            try { accion(); }
            finally { reloj.Stop(); reloj.Dispose(); }
            return vistas;
        }

        /// <summary>
        /// The result grids are bound to DataTables, so their rows can be queried with Select.
        /// </summary>
        static DataTable Tabla(Form f, string grid) => (DataTable)Ayudante.Campo<DataGridView>(f, grid).DataSource;

        [Fact]
        public void C4_FacturaCapturadaSeEncuentraYQuedaDisponibleParaPedimentos()
        {
            string serie = Serie();
            var f = Mostrar(new frmFacturas(0, "yyyyMMdd"));
            Ayudante.Clic(f, "toolBtnNuevo_Click");
            Ayudante.Campo<TextBox>(f, "txtSerie").Text = serie;
            Ayudante.Campo<TextBox>(f, "txtFolio").Text = "4321";
            // Supplier 3 in the seeded catalog must display as the name asserted after the search.
            Ayudante.Campo<ComboBox>(f, "cmbProveedor").SelectedValue = 3;
            Assert.Equal(new[] { "La factura se ha guardado satisfactoriamente." }, Contestar(() => Ayudante.Clic(f, "toolBtnAceptar_Click")));

            Ayudante.Campo<ToolStripTextBox>(f, "toolTxtCampoBuscar").Text = serie;
            Ayudante.Clic(f, "toolBtnBuscar_Click");
            Assert.Single(Tabla(f, "dgResultados").Rows);
            Assert.Equal("4321", Ayudante.Campo<TextBox>(f, "txtFolio").Text);
            Assert.Equal("Global Parts Supply Inc.", Ayudante.Campo<ComboBox>(f, "cmbProveedor").Text);

            // A separate menu instance is used to check that it now reports captured invoices.
            Assert.NotEqual(0, new frmMenuPrincipal(0, "yyyyMMdd", "").getHayFacturas());
            var p = Mostrar(new frmPedimentos(0, "yyyyMMdd"));
            Assert.True(p.agregarFacturasDisponibles());
            // Single fails unless exactly one available invoice has the new series, which rules
            // out duplicates.
            var fila = Tabla(p, "dgFacturasDisponibles").Select("serie = '" + serie + "'").Single();
            Assert.Equal("Global Parts Supply Inc.", fila["proveedor"]);
        }

        [Fact]
        public void C5_PedimentoListaYMueveFacturasSeBuscaYSeCompra()
        {
            string serie = Serie();
            int idDoc = NuevaFactura(serie);
            // Adds a detail movement for the invoice with Value 501, which the Reactivar step
            // later looks up. The movements window must then report one row.
            Ayudante.Sql(Bd, "INSERT INTO MovimientosDocumento (IdDocumento, IdMovimientoRel, Value, Value5, Valor1) VALUES (@p0, @p0 + 1000000, 501, 'TUB-001', 10)", idDoc);
            var p = Mostrar(new frmPedimentos(0, "yyyyMMdd"));
            Ayudante.Clic(p, "toolBtnAgregar_Click");
            var disponibles = Ayudante.Campo<DataGridView>(p, "dgFacturasDisponibles");
            // Makes the new invoice's row current, as a click would, before the Enter handler and
            // the movements button use it.
            disponibles.CurrentCell = disponibles.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["idDoc"].Value == idDoc).Cells["serie"];
            Ayudante.Clic(p, "dgFacturasDisponibles_Enter");
            Assert.Equal(new[] { "Movimientos de " + serie + " " + idDoc + ":1" }, Contestar(() => Ayudante.Clic(p, "btnMov_Click")));
            Ayudante.Clic(p, "btnAsignarFacturasPedimento_Click");
            Assert.Equal(idDoc, Tabla(p, "dgFacturasAsignadas").Rows.Cast<DataRow>().Single()["idDoc"]);
            Assert.Empty(Tabla(p, "dgFacturasDisponibles").Select("idDoc = " + idDoc));
            // Cancel drops the assignment made on screen; the link used from here on is inserted
            // directly into PedimentoXOC.
            Ayudante.Clic(p, "toolBtnCancelar_Click");

            int idPed = Siguiente("idPedimento", "Pedimento");
            string numero = NumeroLibre("070");
            Ayudante.Sql(Bd, "INSERT INTO Pedimento (idPedimento, NPedimento, FechaPedimento, TipoCambio, DTA, PRV, IGI, IEPS, IVA, Shipper, Honorarios, Maniobras, Observaciones, Procesado) " +
                "VALUES (@p0, @p1, GETDATE(), 17.5, 100, 20, 0, 0, 160, 0, 50, 0, 'prueba', 0)", idPed, numero);
            Ayudante.Sql(Bd, "INSERT INTO PedimentoXOC (idPedimento, idDocumento) VALUES (@p0, @p1)", idPed, idDoc);
            // Purchasing runs movPed.exe from the program folder. The stub marks the pedimento
            // Procesado = 1 and exits with 0 only when exactly one row changed.
            File.Copy(Path.Combine(Ayudante.Raiz, "001_CosteoDePedimentos/bin/Release/net48/movPed.exe"), Path.Combine(Ayudante.CarpetaPrograma, "movPed.exe"), true);

            // The search opens a result list, and Contestar picks the row for idPed.
            Contestar(() => Ayudante.Clic(p, "toolBtnBuscar_Click"), idPed);
            Assert.Equal(numero, Ayudante.Campo<MaskedTextBox>(p, "mtxtNumeroPedimento").Text);
            // The customs code 070 in the number must resolve to this city in the seeded catalog.
            Assert.Equal("Ciudad Juárez", Ayudante.Campo<Label>(p, "lblCiudadesAduana").Text);
            // The exchange rate 17.5 is shown with six decimals.
            Assert.Equal("17.500000", Ayudante.Campo<TextBox>(p, "txtTipoCambio").Text);
            Assert.Equal(serie, Tabla(p, "dgFacturasAsignadas").Rows.Cast<DataRow>().Single()["serie"]);
            // Purchase stays enabled because the seeded pedimento has Procesado = 0.
            Assert.True(Ayudante.Campo<ToolStripButton>(p, "tsbCompra").Enabled);

            Assert.Equal(new[] { "El pedimento fué procesado satisfactoriamente." }, Contestar(() => Ayudante.Clic(p, "tsbCompra_Click")));
            Assert.Equal(true, Ayudante.Sql(Bd, "SELECT Procesado FROM Pedimento WHERE idPedimento = @p0", idPed));
            // The invoice's base movement (IdMovimientoRel 0) leaves the -1 set by NuevaFactura
            // and ends with IdPedimento 0.
            Assert.Equal(0, Ayudante.Sql(Bd, "SELECT IdPedimento FROM MovimientosDocumento WHERE IdDocumento = @p0 AND IdMovimientoRel = 0", idDoc));

            // Reactivar devuelve a cada movimiento el costo y la unidad guardados en el detalle; luego se detiene en setDeleteQuery (texto oculto).
            int idDet = Convert.ToInt32(Ayudante.Sql(Bd, "SELECT idDocumentoDetalle FROM MovimientosDocumento WHERE IdDocumento = @p0 AND Value = 501", idDoc));
            // The detail row holds cost 80 and unit KG, which Reactivar must copy back to the
            // movement.
            Ayudante.Sql(Bd, "INSERT INTO PedimentoDocumendoDetalle (IdPedimentoDocumentoDetalle, IdPedimento, IdDocumento, IdDocumentoDetalle, Valor1, Valor, Valor3) VALUES (@p0, @p0, @p1, @p2, 3.5, 80, 'KG')", idPed, idDoc, idDet);
            Contestar(() => Ayudante.Clic(p, "toolBtnBuscar_Click"), idPed);
            // Reactivar throws, but the asserts that follow show the cost and unit updates were
            // committed before it stopped.
            Assert.ThrowsAny<Exception>(() => Contestar(() => Ayudante.Clic(p, "toolBtnReactivar_Click")));
            Assert.Equal(80.0, Ayudante.Sql(Bd, "SELECT Costo FROM MovimientosDocumento WHERE idDocumentoDetalle = @p0", idDet));
            Assert.Equal("KG", Ayudante.Sql(Bd, "SELECT Valor3 FROM MovimientosDocumento WHERE idDocumentoDetalle = @p0", idDet));
        }

        [Fact]
        public void C6_ProductoSeBuscaSeEligeSeEditaYSeGuarda()
        {
            int id = Siguiente("IdProducto", "Productos");
            string nombre = "Válvula de prueba " + id;
            // The search text below differs in letter case from the stored name, so the test
            // depends on the search matching it anyway.
            Ayudante.Sql(Bd, "INSERT INTO Productos (IdProducto, Codigo, NomProducto, producto, IdBaja) VALUES (@p0, @p1, @p2, @p1, 0)", id, "VAL-" + id, nombre);
            var f = Mostrar(new frmProductos());
            // Each search picks the product's row from the result list and then checks that no
            // waiting window is left visible.
            Action buscar = () => { Ayudante.Campo<ToolStripTextBox>(f, "toolTxtCampoBuscar").Text = "válvula DE PRUEBA " + id; Contestar(() => Ayudante.Clic(f, "toolBtnBuscar_Click"), id);
                // La ventana de espera de la búsqueda ya no queda abierta.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), v => v is frmEspera && v.Visible); };
            buscar();
            Assert.Equal("VAL-" + id, Ayudante.Campo<TextBox>(f, "txtCodigo").Text);
            Assert.Equal(nombre, Ayudante.Campo<TextBox>(f, "txtProducto").Text);

            Ayudante.Clic(f, "toolBtnEditar_Click");
            Ayudante.Campo<TextBox>(f, "txtPeso").Text = "2.5";
            Ayudante.Campo<TextBox>(f, "txtPieXCaj").Text = "12";
            Ayudante.Campo<CheckBox>(f, "chkKor").Checked = true;
            Assert.Equal(new[] { "El producto " + nombre + " se guardo." }, Contestar(() => Ayudante.Clic(f, "toolBtnAceptar_Click")));
            // After a successful save the form clears its fields, so Peso is empty until the
            // product is searched again.
            Assert.Equal("", Ayudante.Campo<TextBox>(f, "txtPeso").Text);

            buscar();
            Assert.Equal("2.5", Ayudante.Campo<TextBox>(f, "txtPeso").Text);
            Assert.Equal("12", Ayudante.Campo<TextBox>(f, "txtPieXCaj").Text);
            Assert.True(Ayudante.Campo<CheckBox>(f, "chkKor").Checked);
            // Checking chkKor is stored as the Origen code "KOR".
            Assert.Equal("KOR", Ayudante.Sql(Bd, "SELECT Origen FROM Productos WHERE IdProducto = @p0", id));

            // Un "." en Peso no se guarda; cerrar la lista sin elegir deja Editar apagado.
            Ayudante.Clic(f, "toolBtnEditar_Click");
            Ayudante.Campo<TextBox>(f, "txtPeso").Text = ".";
            Assert.Equal(new[] { "El producto " + nombre + " NO se guardo." }, Contestar(() => Ayudante.Clic(f, "toolBtnAceptar_Click")));
            // ConMensajes closes the result list without picking a row, which leaves no product
            // selected.
            Ayudante.ConMensajes(() => Ayudante.Clic(f, "toolBtnBuscar_Click"));
            Assert.False(Ayudante.Campo<ToolStripButton>(f, "toolBtnEditar").Enabled);
        }

        [Fact]
        public void VentanaDeEsperaSeCierraAunqueSeCierreAlAbrirla()
        {
            // Showing and at once closing the waiting window must not leave it visible. The
            // 1.5-second sleep lets any delayed display happen before the check.
            var espera = new clsWaitFormFunc();
            espera.Show();
            espera.Close();
            System.Threading.Thread.Sleep(1500);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), v => v is frmEspera && v.Visible);
        }

        [Theory]
        [InlineData("txtDTA_KeyPress", "12", '5', true)]
        [InlineData("txtDTA_KeyPress", "12", 'a', false)]
        [InlineData("txtDTA_KeyPress", "1.5", '.', false)]
        [InlineData("txtDTA_KeyPress", "1.12345", '6', true)]
        [InlineData("txtDTA_KeyPress", "1.123456", '7', false)]
        [InlineData("txtDTA_KeyPress", "1.123456", '\b', true)]
        [InlineData("txtTipoCambio_KeyPress", "17", '.', true)]
        [InlineData("txtTipoCambio_KeyPress", "17.", '.', false)]
        [InlineData("txtTipoCambio_KeyPress", "17", '-', false)]
        public void CajasNumericasDePedimentoSoloAceptanNumeros(string metodo, string texto, char tecla, bool aceptada)
        {
            var p = new frmPedimentos(0, "yyyyMMdd");
            formas.Add(p);
            // The text box name comes from the handler name: "txtDTA_KeyPress" gives "txtDTA".
            Ayudante.Campo<TextBox>(p, metodo.Replace("_KeyPress", "")).Text = texto;
            var e = new KeyPressEventArgs(tecla);
            p.GetType().GetMethod(metodo, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(p, new object[] { p, e });
            // A handler rejects a key by setting Handled. In these cases DTA accepts up to six
            // decimals ("1.12345" plus '6' is accepted, "1.123456" plus '7' is not), backspace
            // always, and only one point; the exchange rate rejects '-'.
            Assert.Equal(aceptada, !e.Handled);
        }

        [Theory]
        [InlineData("txtDTA", "12.5", "12.5000")]
        [InlineData("txtDTA", "", "0")]
        [InlineData("txtDTA", ".", "0")]
        [InlineData("txtTipoCambio", "17.5", "17.500000")]
        [InlineData("txtTipoCambio", "0", "1")]
        public void CajasNumericasDePedimentoSeNormalizanAlSalir(string caja, string texto, string queda)
        {
            var p = new frmPedimentos(0, "yyyyMMdd");
            formas.Add(p);
            Ayudante.Campo<TextBox>(p, caja).Text = texto;
            // On leaving the box, DTA gets four decimals and empty or "." becomes 0. The exchange
            // rate gets six decimals, and 0 becomes 1.
            Ayudante.Clic(p, caja + "_Leave");
            Assert.Equal(queda, Ayudante.Campo<TextBox>(p, caja).Text);
        }

        [Theory]
        [InlineData("12", '3', true)]
        [InlineData("12", ',', false)]
        [InlineData("1.2", '.', false)]
        [InlineData("1.123456", '1', false)]
        public void CajasNumericasDeProductoSoloAceptanNumeros(string texto, char tecla, bool aceptada)
        {
            var f = new frmProductos();
            formas.Add(f);
            Ayudante.Campo<TextBox>(f, "txtIVA").Text = texto;
            var e = new KeyPressEventArgs(tecla);
            // The IVA box rejects commas, a second point and a seventh decimal.
            f.GetType().GetMethod("txtIVA_KeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { f, e });
            Assert.Equal(aceptada, !e.Handled);
        }

        [Theory]
        [InlineData("", null, false, "")]
        [InlineData("24-999-12", "El número de Aduana no existe, favor de revisar.", true, "")]
        [InlineData("24-07", "El elemento del número de pedimento es incorrecto, favor de revisar.", true, "")]
        [InlineData("nuevo", null, false, "Ciudad Juárez")]
        [InlineData("existente", "El número de pedimento ya existe, favor de revisar.", true, "")]
        public void NumeroDePedimentoSeRevisaAlSalir(string numero, string mensaje, bool detiene, string ciudad)
        {
            // Deletes any pedimento stored under the raw value. The "nuevo" and "existente" cases
            // then get a free generated number instead.
            Ayudante.Sql(Bd, "DELETE FROM Pedimento WHERE NPedimento = @p0", numero);
            if (numero == "nuevo" || numero == "existente") numero = NumeroLibre("070");
            if (mensaje != null && mensaje.Contains("ya existe"))
                Ayudante.Sql(Bd, "INSERT INTO Pedimento (idPedimento, NPedimento, Procesado) VALUES (@p0, @p1, 0)", Siguiente("idPedimento", "Pedimento"), numero);
            var p = new frmPedimentos(0, "yyyyMMdd");
            formas.Add(p);
            var caja = Ayudante.Campo<MaskedTextBox>(p, "mtxtNumeroPedimento");
            // The masked box is filled without dashes, so "24-07" becomes "2407" and "24-999-12"
            // becomes "2499912".
            caja.Text = numero.Replace("-", "");
            // The city label is cleared so that only the validation handler can set it.
            Ayudante.Campo<Label>(p, "lblCiudadesAduana").Text = "";
            var e = new CancelEventArgs();
            // The handler is invoked with the masked box as sender, the way the Validating event
            // calls it. An empty number raises no message and does not cancel.
            List<string> mensajes = Contestar(() => p.GetType().GetMethod("mtxtNumeroPedimento_Validating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(p, new object[] { caja, e }));
            Assert.Equal(mensaje == null ? new string[0] : new[] { mensaje }, mensajes);
            Assert.Equal(detiene, e.Cancel);
            Assert.Equal(ciudad, Ayudante.Campo<Label>(p, "lblCiudadesAduana").Text);
        }

        [Theory]
        [InlineData(new[] { "chkUsa", "chkChn" }, "CHN,USA")]
        [InlineData(new[] { "chkMex" }, "MEX")]
        [InlineData(new string[0], "")]
        public void OrigenDeProductoSeGuardaEnOrdenFijoYSeVuelveALeer(string[] marcadas, string origen)
        {
            var f = new frmProductos();
            formas.Add(f);
            foreach (string c in marcadas) Ayudante.Campo<CheckBox>(f, c).Checked = true;
            var metodos = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // The codes come out in a fixed alphabetical order whatever the check order: chkUsa
            // then chkChn gives "CHN,USA". No check gives "".
            Assert.Equal(origen, f.GetType().GetMethod("doObtenerOrigen", metodos).Invoke(f, null));
            f.GetType().GetMethod("limpiarCampos", metodos).Invoke(f, null);
            // Each stored code is passed back with a leading space. An empty origin splits into
            // one empty code, which must check nothing.
            foreach (string codigo in origen.Split(',')) f.GetType().GetMethod("doSeleccionarOrigen", metodos).Invoke(f, new object[] { " " + codigo });
            // Compares names as sorted sets, so only the boxes the test checked may end up
            // checked.
            Assert.Equal(marcadas.OrderBy(c => c), new[] { "chkChn", "chkIdn", "chkIND", "chkKor", "chkMex", "chkPer", "chkTur", "chkUsa" }.Where(c => Ayudante.Campo<CheckBox>(f, c).Checked).OrderBy(c => c));
        }

        [Theory]
        [InlineData("16", 0.16)]
        [InlineData("5.5", 0.055)]
        [InlineData("", 0.0)]
        public void ImpuestosDeProductoSeGuardanComoFraccion(string porcentaje, double guardado)
        {
            int id = Siguiente("IdProducto", "Productos");
            Ayudante.Sql(Bd, "INSERT INTO Productos (IdProducto, Codigo, NomProducto, IdBaja) VALUES (@p0, 'IMP', 'Impuestos', 0)", id);
            var f = new frmProductos();
            formas.Add(f);
            // Sets the private product id so the update writes to the row seeded above.
            f.GetType().GetField("idProducto", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(f, id);
            foreach (string caja in new[] { "txtIVA", "txtIEPS", "txtDTA", "txtIGI" }) Ayudante.Campo<TextBox>(f, caja).Text = porcentaje;
            Assert.True((bool)f.GetType().GetMethod("doUpdateProducto", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, null));
            foreach (string columna in new[] { "IVA", "IEPS", "DTA", "IGI" })
                Assert.Equal(guardado, Convert.ToDouble(Ayudante.Sql(Bd, "SELECT " + columna + " FROM Productos WHERE IdProducto = @p0", id)), 6);
        }
    }
}
