/*
 * Runs a borderless "Procesando..." window that turns one pedimento record and one source document
 * into purchase documents through clsComercial, then reports the folios it produced. The
 * constructor takes the pedimento id, document id, configuration file name and date from the
 * argument array. Load checks the ids, reads the connection settings file, and loads the concept
 * code, company path and no-pedimento flag from SQL Server. Shown either closes the form or starts
 * a background thread that runs cargarDatosDocumentos, which adjusts each detail row's price and
 * calls crearDocumento once per document row. The fields proceso, conMSSQL and idDocsProcesados
 * carry state between these steps, and the thread closes the form through actionCerrar after a
 * two-second pause.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace SDKCon
{
    public class frmSDKCon : Form
    {
        clsStringCipher clsCiph = new clsStringCipher();
        clsConexiones clsCon = new clsConexiones();
        clsFuncionesSQL clsFunSQL = new clsFuncionesSQL();
        /// <summary>
        /// Reopened by Load and again by the background thread, and closed by each of them when it
        /// finishes, so no connection stays open between the two.
        /// </summary>
        SqlConnection conMSSQL;
        Thread th;

        /// <summary>
        /// Set by iniciarCerrar before the thread starts, so that cerrarVentana has a delegate to
        /// marshal onto the UI thread.
        /// </summary>
        Action actionCerrar;
        /// <summary>
        /// Written by Load and read by Shown; false makes the form close without starting any
        /// processing.
        /// </summary>
        bool cargarInfoOK;

        string[] args;
        string bdEmpresa = "";
        string codigoConcepto = "";
        string idDoc = "";
        string usuaCon = "";
        string contCon = "";
        string usuaCom = "";
        string contCom = "";
        string instanciaMSSQL = "";
        string usuarioMSSQL = "";
        string contMSSQL = "";
        string nombreArchivo = "";
        string rutaEmpresa = "";
        /// <summary>
        /// Result text of the last clsComercial call; an empty string means success, and any other
        /// text is the message to report.
        /// </summary>
        string proceso = "";
        string idPedimento = "";
        /// <summary>
        /// Built up by crearDocumento as "id, id, " and read after the loop, where it is trimmed
        /// and replaced with the matching folios for the final message.
        /// </summary>
        string idDocsProcesados = "";
        string fecha = "";
        /// <summary>
        /// Read from the Sin_Pedimento configuration column in Load and passed to every
        /// agregarMovimiento call.
        /// </summary>
        bool SinPedimento = false;

        private IContainer components = null;
        private PictureBox pictureBox1;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;

        /// <summary>
        /// The array must hold at least four elements, or the indexing below throws; an empty
        /// element leaves the matching field at its "" default.
        /// </summary>
        public frmSDKCon(string[] args)
        {
            InitializeComponent();
            this.args = args;
            if (!args[0].Equals(""))
            {
                idPedimento = args[0];
            }
            if (!args[1].Equals(""))
            {
                idDoc = args[1];
            }
            if (!args[2].Equals(""))
            {
                nombreArchivo = args[2];
            }
            if (!args[3].Equals(""))
            {
                fecha = args[3];
            }
        }

        private void frmSDKCon_Load(object sender, EventArgs e)
        {
            // An empty or non-numeric id stops here with a message, and Shown then closes the
            // form; both ids are later concatenated into SQL filters.
            if (!esIdNumerico(idPedimento) || !esIdNumerico(idDoc))
            {
                cargarInfoOK = false;
                MessageBox.Show("El identificador del pedimento o del documento no es válido");
                return;
            }
            // Returns false only when the file is missing or an IOException occurs; in that case
            // the else branch below reports the failure.
            cargarInfoOK = getParamentrosConexion(nombreArchivo);
            if (cargarInfoOK == true)
            {
                // Reads three configuration values over one short-lived connection; an empty
                // string from the helper is treated as a missing value.
                conMSSQL = clsCon.doConexionMSSQL(instanciaMSSQL, bdEmpresa, usuarioMSSQL, contMSSQL);
                codigoConcepto = clsFunSQL.MSSQLgetSelectQueryString("Concepto_Compra_Aduana", "fla_Codigo", "fcp_Activado = 1", conMSSQL);
                rutaEmpresa = clsFunSQL.MSSQLgetSelectQueryString("BRAMENEX_Config_Empresa", "Ruta_Empresa_Comercial", "1 = 1", conMSSQL);
                // The integer column becomes a bool through Convert.ToBoolean, so any nonzero
                // value turns on no-pedimento mode.
                SinPedimento = Convert.ToBoolean(clsFunSQL.MSSQLgetSelectQueryInt("BRAMENEX_Config_Empresa", "Sin_Pedimento", "1 = 1", conMSSQL));
                clsCon.closeConexionMSSQL(conMSSQL);
                // The combined check must come first, because either single check would otherwise
                // match and report only one of the two missing values.
                if (codigoConcepto.Equals("") && rutaEmpresa.Equals(""))
                {
                    cargarInfoOK = false;
                    MessageBox.Show("No existe el código de concepto ni la ruta a la empresa comercial, revise la configuración");
                }
                else if (codigoConcepto.Equals(""))
                {
                    cargarInfoOK = false;
                    MessageBox.Show("No existe el código de concepto, revise la configuración");
                }
                else if (rutaEmpresa.Equals(""))
                {
                    cargarInfoOK = false;
                    MessageBox.Show("No existe la ruta a la empresa comercial, revise la configuración");
                }
            }
            else
            {
                MessageBox.Show("No se cargaron los parámetros de conexión correctamente");
            }
        }

        /// <summary>
        /// Accepts an optional leading sign and no other characters, parsed with the invariant
        /// culture: "42" and "-5" pass, while "", "4 2" and "12a" fail.
        /// </summary>
        private static bool esIdNumerico(string valor)
        {
            long numero;
            return long.TryParse(valor, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out numero);
        }

        private void frmSDKCon_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so cargarInfoOK already reflects every check made there.
            if (cargarInfoOK == true)
            {
                procesoIniciar();
            }
            else
            {
                this.Close();
            }
        }

        private void iniciarCerrar()
        {
            actionCerrar = () => {
                Close();
            };
        }

        private void iniciarHilo()
        {
            // Background worker thread: it processes the documents, waits two seconds, and then
            // closes the form. IsBackground keeps it from holding the process open once the UI
            // exits.
            th = new Thread((t) =>
            {
                cargarDatosDocumentos();
                Thread.Sleep(2000);
                Application.ExitThread();
                cerrarVentana();
            })
            {
                IsBackground = true
            };
        }

        private void cargarDatosDocumentos()
        {
            // Starts true and is cleared by any failure; it decides whether the pedimento is
            // marked Procesado and whether the final message says "parcialmente".
            bool seGuardoTodo = true;
            string sqlQuery = "";
            string sqlQuery2 = "";
            string sqlQuery3 = "";
            string folioPedimento = "";
            string observaciones = "";
            string tipoCambioPed = "";

            conMSSQL = clsCon.doConexionMSSQL(instanciaMSSQL, bdEmpresa, usuarioMSSQL, contMSSQL);
            sqlQuery = "Documentos";
            sqlQuery2 = "*";
            sqlQuery3 = "Id = " + idDoc + " ";

            DataTable dtDocs = clsFunSQL.MSSQLgetSelectQueryDT(sqlQuery, sqlQuery2, sqlQuery3, conMSSQL);
            folioPedimento = clsFunSQL.MSSQLgetSelectQueryString("BRAMENEX_Pedimentos", "foPed", "id = " + idPedimento, conMSSQL);
            tipoCambioPed = clsFunSQL.MSSQLgetSelectQueryString("BRAMENEX_Pedimentos", "Numtipcam", "id = " + idPedimento, conMSSQL);

            DataTable dtMovsPedimento;
            DataTable dtMovs;
            string valorMexico = clsFunSQL.MSSQLgetSelectQueryString("BRAMENEX_Pedimentos", "valmerc", "id = " + idPedimento, conMSSQL);

            // Ratio of the pedimento's valmerc to its Numtipcam, later spread across rows by value
            // share; for example 2000 / 20 gives 100.
            double tipoCambio = Convert.ToDouble(valorMexico) / Convert.ToDouble(tipoCambioPed);

            bool cuentasLeidas = false;
            string cuentasC = "";

            double precio = 0;
            double cantidad = 0;
            double valorTotal = 0;
            double porcIncremento = 0;

            // The SDK company is opened only when the document exists, so the else branch at the
            // end has no SDK connection to close.
            if (dtDocs != null && dtDocs.Rows.Count > 0)
            {
                /*Agrego la parte de abrir la empresa con SDK*/
                clsComercial clsCom = new clsComercial();
                // clsComercial returns an empty string on success; any other text is an error,
                // except "Cancelado por el usuario", which closes quietly.
                proceso = clsCom.doAbreEmpresaComercial(rutaEmpresa, usuaCon, contCon, usuaCom, contCom);
                if (proceso.Equals(""))
                {
                    sqlQuery = "BRAMENEX_PedimentosDet det Left Join COMERCIAL_CONTROL_COMPLETO.dbo.Proveedores mov on det.FACPROVEE = mov.Codigo";
                    // CostoAdicional, ValorMercancia and ValorAduana are multiplied by the
                    // pedimento exchange rate inside the query, so the later price arithmetic
                    // already works in converted amounts.
                    sqlQuery2 = "mov.Codigo, mov.MonedaDefault, det.nCta, det.setCod, det.PorcIncremento, det.CostoAdicional * " + tipoCambioPed + " CostoAdicional, det.ValorMercancia * " + tipoCambioPed + " ValorMercancia, "
                        + idDoc + " IdDocumento, '" + folioPedimento + "' foPed, det.ValorAduana * " + tipoCambioPed + " ValorAduana";
                    sqlQuery3 = "Id = " + idDoc + " and mov.Status = 'A'";

                    dtMovs = clsFunSQL.MSSQLgetSelectQueryDT(sqlQuery, sqlQuery2, sqlQuery3, conMSSQL);
                    if (!cuentasLeidas && dtMovs != null)
                    {
                        // Joins the nCta values of rows with setCod 'C' into a comma list, for
                        // example "3,7"; "-1" stands in when none exist, so the IN clause below is
                        // never empty.
                        DataRow[] renglonesC = dtMovs.Select("setCod = 'C'");
                        foreach (DataRow renglonC in renglonesC) cuentasC += string.IsNullOrEmpty(cuentasC) ? string.Format("{0}", renglonC["nCta"]) : string.Format(",{0}", renglonC["nCta"]);
                        cuentasC = string.IsNullOrEmpty(cuentasC) ? "-1" : cuentasC;
                        cuentasLeidas = true;
                    }

                    if (dtMovs != null && dtMovs.Rows.Count > 0)
                    {
                        // Creates one purchase document per source document row, using only the
                        // pedimento detail rows whose FACPROVEE equals that row's Codigo.
                        foreach (DataRow dDoc in dtDocs.Rows)
                        {
                            sqlQuery = "BRAMENEX_PedimentosDet PedimentosDet Left Join COMERCIAL_CONTROL_COMPLETO.dbo.MovtosInv E on PedimentosDet.OPEOFER = E.Numero and PedimentosDet.opecanoc = E.Cancelado";
                            // Adds Cuenta (1 when nCta is in cuentasC) and the empty Procesado and
                            // IdMov columns, which crearDocumento fills in for each row it adds.
                            sqlQuery2 = "PedimentosDet.*, case when PedimentosDet.nCta in (" + cuentasC + ") then 1 else 0 end Cuenta, '' Procesado, '' IdMov";
                            sqlQuery3 = "PedimentosDet.FACPROVEE = '" + dDoc["Codigo"].ToString() + "' and PedimentosDet.idPedimento = " + idPedimento + " and PedimentosDet.cso = 0";
                            dtMovsPedimento = clsFunSQL.MSSQLgetSelectQueryDT(sqlQuery, sqlQuery2, sqlQuery3, conMSSQL);
                            if (dtMovsPedimento != null && dtMovsPedimento.Rows.Count > 0)
                            {
                                foreach (DataRow movPedimento in dtMovsPedimento.Rows)
                                {
                                    foreach (DataRow movProveedor in dtMovs.Rows)
                                    {
                                        // A detail row is adjusted only by the supplier row with
                                        // the same supplier code and account number.
                                        if (movPedimento["FACPROVEE"].ToString().Equals(movProveedor["Codigo"].ToString()) && movPedimento["nCta"].ToString().Equals(movProveedor["nCta"].ToString()))
                                        {
                                            string moneda = movProveedor["MonedaDefault"].ToString();
                                            // For the four listed currency texts, the price is
                                            // increased by PorcIncremento percent plus a unit
                                            // share of tipoCambio. Example: precio 10, cantidad 5,
                                            // ValorTotal 200, tipoCambio 100, 10% gives importe
                                            // 50, proporcion 0.25, cargoUnitario 5 and a price of
                                            // 11 + 5 = 16.
                                            if (moneda == "0(MN)" || moneda == "23(Pesos Bas Inm.)" || moneda == "Canasta Básica Pesos" || moneda == "COP")
                                            {
                                                precio = Convert.ToDouble(movPedimento["Precio"]);
                                                cantidad = Convert.ToDouble(movPedimento["Cantidad"]);
                                                valorTotal = Convert.ToDouble(movPedimento["ValorTotal"]);
                                                porcIncremento = Convert.ToDouble(movProveedor["PorcIncremento"]);

                                                double importe, proporcion, cargoUnitario;
                                                importe = precio * cantidad;
                                                proporcion = importe / valorTotal;
                                                cargoUnitario = proporcion * tipoCambio / cantidad;
                                                precio = precio * (1 + porcIncremento / 100);
                                                movPedimento["Precio"] = precio + cargoUnitario;
                                            }
                                            // Runs for every matched row whatever its currency: it
                                            // adds the converted CostoAdicional and stores the
                                            // price as two-decimal text, so 16 plus 0.5 becomes
                                            // "16.50".
                                            movPedimento["Precio"] = (Convert.ToDouble(movPedimento["Precio"]) + Convert.ToDouble(movProveedor["CostoAdicional"])).ToString("F2");
                                        }
                                    }
                                }
                                observaciones = clsFunSQL.MSSQLgetSelectQueryString("BRAMENEX_Pedimentos", "Observaciones", "id = " + idPedimento, conMSSQL);
                                // The document's currency comes from the document row, while the
                                // exchange rate is always the pedimento's Numtipcam.
                                seGuardoTodo = crearDocumento(dDoc["CodigoEmpresaAcotado"].ToString(), Convert.ToInt32(dDoc["Moneda"]), Convert.ToDouble(tipoCambioPed), observaciones, dtMovsPedimento, conMSSQL, clsCom);
                                if (!seGuardoTodo)
                                {
                                    // Each path that opened the SDK company closes it exactly
                                    // once: here, at the no-rows branch, or after the loop when
                                    // everything was saved.
                                    clsCom.cerrarConexionSDK();
                                    break;
                                }
                            }
                            else
                            {
                                clsCom.cerrarConexionSDK();
                                seGuardoTodo = false;
                                MessageBox.Show("No existen movimientos del pedimento para el proveedor, revise la información");
                                break;
                            }
                        }
                        if (seGuardoTodo)
                        {
                            clsCom.cerrarConexionSDK();
                        }
                    }
                    else
                    {
                        clsCom.cerrarConexionSDK();
                        seGuardoTodo = false;
                        MessageBox.Show("No existen movimientos para el documento, revise la información");
                    }
                }
                else
                {
                    clsCom.cerrarConexionSDK();
                    seGuardoTodo = false;
                    if (!proceso.Equals("Cancelado por el usuario"))
                    {
                        MessageBox.Show(proceso);
                    }
                }
            }
            else
            {
                seGuardoTodo = false;
                MessageBox.Show("No existe el documento a procesar");
            }

            if (seGuardoTodo)
            {
                // The pedimento is marked processed only when every document and every movement
                // succeeded.
                clsFunSQL.MSSQLsetUpdateQuery("BRAMENEX_Pedimentos", "Procesado = 1", "Id = " + idPedimento, conMSSQL);
            }

            if (!idDocsProcesados.Equals(""))
            {
                // Removes the trailing ", " left by crearDocumento before the ids go into the IN
                // list.
                idDocsProcesados = idDocsProcesados.Substring(0, idDocsProcesados.Length - 2);
                dtMovs = clsFunSQL.MSSQLgetSelectQueryDT("BRAMENEX_Facturas", "Folio", "IdDocumento in (" + idDocsProcesados + ")", conMSSQL);
                if (dtMovs != null && dtMovs.Rows.Count > 0)
                {
                    int contador = 0;
                    idDocsProcesados = "";
                    // Rebuilds the text as folios joined by ", ", with a line break after every
                    // fifth; seven folios give "a, b, c, d, e, \nf, g". If the lookup finds no
                    // rows, the trimmed id list is shown instead.
                    for (int i = 0; i <= dtMovs.Rows.Count - 1; i++)
                    {
                        if (i != dtMovs.Rows.Count - 1)
                        {
                            idDocsProcesados = idDocsProcesados + dtMovs.Rows[i][0].ToString() + ", ";
                        }
                        else
                        {
                            idDocsProcesados += dtMovs.Rows[i][0].ToString();
                        }
                        contador++;
                        if (contador == 5)
                        {
                            idDocsProcesados += "\n";
                            contador = 0;
                        }
                    }
                }
                // The id list also holds documents whose movements later failed, because
                // crearDocumento records the id before adding movements; that case is reported as
                // partial.
                if (seGuardoTodo)
                {
                    MessageBox.Show("Se generaron los documentos: \n" + idDocsProcesados);
                }
                else
                {
                    MessageBox.Show("Se generaron parcialmente los documentos: \n" + idDocsProcesados);
                }
            }
            clsCon.closeConexionMSSQL(conMSSQL);
        }

        /// <summary>
        /// Creates one purchase document header, adds one movement per row of dtMov, and then
        /// updates processed quantities and settles the purchase. It returns false when creating
        /// the header fails or a movement fails twice. The caller passes the same connection as the
        /// conMSSQL field, which is why conCESA and conMSSQL are used side by side.
        /// </summary>
        private bool crearDocumento(string codCtvProv, int numMoneda, double tipoCambio, string obsDoc, DataTable dtMov, SqlConnection conCESA, clsComercial clsCom)
        {
            int numMovimiento = 0;
            int idDocumento = 0;
            int idMovimiento = 0;
            bool huboError = false;
            string aduana = "";
            string numeroPedimento = "";
            double folio = 0;
            string serie = "";
            double idDocSaldar = 0;
            int idCompra = 0;

            proceso = clsCom.crearDocumento(codigoConcepto, codCtvProv, numMoneda, tipoCambio, obsDoc, fecha, ref idDocumento);
            // Folio, serie and IDCompra are read from clsCom right after the call, before proceso
            // is checked, and are used later by SALDAR_Compra.
            folio = Convert.ToDouble(clsCom.folioCompra);
            serie = clsCom.serieCompra;
            idCompra = Convert.ToInt32(clsCom.IDCompra);
            if (proceso.Equals(""))
            {
                // The id is recorded as soon as the header exists, so a later movement failure
                // still leaves it in the final report.
                idDocsProcesados = idDocsProcesados + idDocumento.ToString() + ", ";
                // Uses the Fuente of the first row, so dtMov must hold at least one row; the
                // caller only calls this method when the table has rows.
                numeroPedimento = clsFunSQL.MSSQLgetSelectQueryString("BRAMENEX_Pedimentos", "Cossib", "Id = " + dtMov.Rows[0]["Fuente"].ToString(), conMSSQL);
                // Takes the two characters at positions 3 and 4 as an integer, which drops any
                // leading zero: "07" there gives "7". A value shorter than five characters makes
                // Substring throw.
                aduana = int.Parse(numeroPedimento.Substring(3, 2)).ToString();
                numeroPedimento = numeroPedimento.Replace("(Pesos Bas Inm.)", "(Pesos Bas Inm.)");
                foreach (DataRow movPedimento in dtMov.Rows)
                {
                    // numMovimiento grows only on success, so movement numbers stay contiguous; a
                    // failed add is retried once with the same arguments before the method gives
                    // up.
                    proceso = clsCom.agregarMovimiento(numMovimiento, idDocumento, movPedimento["Codart"].ToString(), movPedimento["Almacen"].ToString(), Convert.ToDouble(movPedimento["Cantidad"]), Convert.ToDouble(movPedimento["Precio"]), tipoCambio, aduana, numeroPedimento, fecha, ref idMovimiento, SinPedimento);
                    if (proceso.Equals(""))
                    {
                        numMovimiento++;
                        movPedimento["Procesado"] = "OK";
                        movPedimento["IdMov"] = idMovimiento.ToString();
                    }
                    else
                    {
                        proceso = clsCom.agregarMovimiento(numMovimiento, idDocumento, movPedimento["Codart"].ToString(), movPedimento["Almacen"].ToString(), Convert.ToDouble(movPedimento["Cantidad"]), Convert.ToDouble(movPedimento["Precio"]), tipoCambio, aduana, numeroPedimento, fecha, ref idMovimiento, SinPedimento);
                        if (proceso.Equals(""))
                        {
                            numMovimiento++;
                            movPedimento["Procesado"] = "OK";
                            movPedimento["IdMov"] = idMovimiento.ToString();
                        }
                        else
                        {
                            // Shows the SDK message with the article code, and the break leaves
                            // later rows unprocessed.
                            MessageBox.Show(proceso + " -- " + movPedimento["Codart"].ToString());
                            huboError = true;
                            break;
                        }
                    }
                }
                if (!huboError)
                {
                    string respuesta;
                    foreach (DataRow movPedimento in dtMov.Rows)
                    {
                        // Only rows marked "OK" by the loop above write their quantity and account
                        // back to the invoice and detail tables.
                        if (movPedimento["Procesado"].ToString().Equals("OK"))
                        {
                            clsFunSQL.MSSQLsetUpdateQuery("BRAMENEX_Facturas", "Cantidad_Procesada = (" + movPedimento["Cantidad"].ToString() + ")", "idFac = " + movPedimento["FACPROVEE"].ToString(), conCESA);
                            clsFunSQL.MSSQLsetUpdateQuery("BRAMENEX_PedimentosDet", "Cantidad_Procesada = (" + movPedimento["Cantidad"].ToString() + ")", "idFac = " + movPedimento["FACPROVEE"].ToString() + " and idFol = " + movPedimento["nCta"].ToString(), conCESA);
                            clsFunSQL.MSSQLsetUpdateQuery("BRAMENEX_PedimentosDet", "Cuenta_Comercial = " + movPedimento["nCta"].ToString(), "idFac = " + idDocumento.ToString() + " and idFol = " + movPedimento["IdMov"].ToString(), conCESA);
                        }
                    }
                    respuesta = clsFunSQL.MSSQLgetSelectQueryString("BRAMENEX_Facturas", "IdDocumento", string.Format("IdCompra = {0}", idCompra), conMSSQL);
                    // An empty lookup becomes 0 before SALDAR_Compra is called.
                    idDocSaldar = respuesta.Equals("") ? 0 : Convert.ToDouble(respuesta);
                    respuesta = clsCom.SALDAR_Compra(idDocSaldar, numMoneda, fecha, serie, folio, codigoConcepto, codCtvProv, tipoCambio);
                    // A failure to settle the purchase is shown for information only; the method
                    // still returns true.
                    if (respuesta.Trim().Length > 0)
                    {
                        MessageBox.Show(string.Format("No se ha saldado el movimiento {0} \n Error: {1}", folio, respuesta), "ControlAduanal", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Error al crear el documento: " + proceso);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called from the background thread, where InvokeRequired is normally true, so Close runs
        /// on the UI thread through actionCerrar.
        /// </summary>
        private void cerrarVentana()
        {
            if (InvokeRequired)
            {
                Invoke(actionCerrar);
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Reads key="value" lines from the named file in the executable's folder. The key is the
        /// text before the first '=', and the value is the text between the first two double
        /// quotes, so inst_MSSQL="abc" sets instanciaMSSQL to abc. Unknown keys are ignored, and
        /// reading stops once all eight values are non-empty.
        /// </summary>
        public bool getParamentrosConexion(string file)
        {
            string parametro = "";
            bool seguir = true;
            int posicion;
            int posicion2;
            int posicion3;
            string instrucc;

            try
            {
                string executablePath = Path.GetDirectoryName(Application.ExecutablePath);
                // A missing file returns false without a message; Load then shows its own.
                if (File.Exists(executablePath + "\\" + file))
                {
                    StreamReader sr = new StreamReader(executablePath + "\\" + file);
                    posicion = 0;
                    posicion2 = 0;
                    posicion3 = 0;

                    instrucc = "";
                    while ((parametro = sr.ReadLine()) != null && seguir == true)
                    {
                        posicion = parametro.IndexOf("=");
                        instrucc = posicion >= 0 ? parametro.Substring(0, posicion) : "";

                        switch (instrucc)
                        {
                            case "inst_MSSQL":
                                posicion2 = parametro.IndexOf("\"");
                                posicion3 = parametro.IndexOf("\"", posicion2 + 1);
                                instanciaMSSQL = parametro.Substring(posicion2 + 1, posicion3 - posicion2 - 1);
                                break;

                            case "user_MSSQL":
                                posicion2 = parametro.IndexOf("\"");
                                posicion3 = parametro.IndexOf("\"", posicion2 + 1);
                                usuarioMSSQL = parametro.Substring(posicion2 + 1, posicion3 - posicion2 - 1);
                                break;

                            case "pass_MSSQL":
                                posicion2 = parametro.IndexOf("\"");
                                posicion3 = parametro.IndexOf("\"", posicion2 + 1);

                                contMSSQL = parametro.Substring(posicion2 + 1, posicion3 - posicion2 - 1);
                                break;

                            case "bd_CESA":
                                posicion2 = parametro.IndexOf("\"");
                                posicion3 = parametro.IndexOf("\"", posicion2 + 1);

                                bdEmpresa = parametro.Substring(posicion2 + 1, posicion3 - posicion2 - 1);
                                break;
                            case "user_com":
                                posicion2 = parametro.IndexOf("\"");
                                posicion3 = parametro.IndexOf("\"", posicion2 + 1);

                                usuaCom = parametro.Substring(posicion2 + 1, posicion3 - posicion2 - 1);
                                break;
                            case "pass_com":
                                posicion2 = parametro.IndexOf("\"");
                                posicion3 = parametro.IndexOf("\"", posicion2 + 1);

                                contCom = parametro.Substring(posicion2 + 1, posicion3 - posicion2 - 1);
                                break;
                            case "user_con":
                                posicion2 = parametro.IndexOf("\"");
                                posicion3 = parametro.IndexOf("\"", posicion2 + 1);

                                usuaCon = parametro.Substring(posicion2 + 1, posicion3 - posicion2 - 1);
                                break;
                            case "pass_con":
                                posicion2 = parametro.IndexOf("\"");
                                posicion3 = parametro.IndexOf("\"", posicion2 + 1);

                                contCon = parametro.Substring(posicion2 + 1, posicion3 - posicion2 - 1);
                                break;
                        }

                        // Checked after every line, so values found in any order end the loop as
                        // soon as the last one is set.
                        if (instanciaMSSQL.CompareTo("") != 0 &&
                            usuarioMSSQL.CompareTo("") != 0 &&
                            contMSSQL.CompareTo("") != 0 &&
                            bdEmpresa.CompareTo("") != 0 &&
                            usuaCom.CompareTo("") != 0 &&
                            contCom.CompareTo("") != 0 &&
                            usuaCon.CompareTo("") != 0 &&
                            contCon.CompareTo("") != 0)
                        {
                            seguir = false;
                        }
                    }
                    sr.Close();
                }
                else
                {
                    return false;
                }
            }
            catch (IOException)
            {
                // Only IOException is caught; other exceptions from parsing propagate to the
                // caller.
                MessageBox.Show("No se cargo el archivo de configuración.", "Control Aduanal", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the last backslash-separated part of the company's Ruta_Empresa_Comercial;
        /// "a\b\Empresa1" gives "Empresa1", and a null or empty value gives "".
        /// </summary>
        private string tomarEmpresa(SqlConnection conexion, string idEmpresa)
        {
            string empresa = clsFunSQL.MSSQLgetSelectQueryString("BRAMENEX_Config_Empresa", "Ruta_Empresa_Comercial", "Empresa_ID = " + idEmpresa, conexion);
            if (empresa != null && !empresa.Equals(""))
            {
                string[] partes = empresa.Split('\\');
                empresa = partes[partes.Length - 1];
            }
            else
            {
                empresa = "";
            }
            return empresa;
        }

        private void procesoIniciar()
        {
            // Order matters: actionCerrar must be set and the thread built before Start, because
            // the thread can reach cerrarVentana as soon as it runs.
            iniciarCerrar();
            iniciarHilo();
            th.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a centered, borderless splash window with no control box and no taskbar entry. It
        /// also wires the Load and Shown handlers, which drive all the processing.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSDKCon));
            this.pictureBox1 = new PictureBox();
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = SDKCon.Properties.Resources.engranes;
            this.pictureBox1.Location = new Point(46, 29);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(318, 192);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = Color.DimGray;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(413, 26);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.toolStripLabel1.ForeColor = SystemColors.ButtonFace;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(111, 23);
            this.toolStripLabel1.Text = "Procesando...";
            // 
            // frmSDKCon
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(413, 222);
            this.ControlBox = false;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSDKCon";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SDKCon";
            this.Load += new EventHandler(this.frmSDKCon_Load);
            this.Shown += new EventHandler(this.frmSDKCon_Shown);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
