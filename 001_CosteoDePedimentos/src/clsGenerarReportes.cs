/*
 * Runs the report searches behind the grids. Each search is SQL text assembled from column, table
 * and WHERE strings and executed through clsFunciones. Most searches first run a probe query whose
 * int result goes into resultadoBusqueda; only when that result is nonzero do they run a second
 * query that returns a DataTable, and otherwise they return null. Typed numbers pass through
 * getValorNumerico and dates through getValorTexto before being pasted into the SQL. The
 * declaration search runs a clsGenerarCosteo pass, which rewrites DetalleCosteo, before reading
 * it; the product search runs one as well and uses its box total. Every search opens the shared
 * connection and closes it before returning.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace CosteoDePedimentos
{
    class clsGenerarReportes
    {
        /// <summary>
        /// Public so a caller can read the probe result of the last search. In most searches the
        /// second query filters by this value rather than by the typed text, and a 0 skips the
        /// second query.
        /// </summary>
        public int resultadoBusqueda;
        /// <summary>
        /// Set to null at the start of each search, so a search whose probe finds nothing returns
        /// null instead of the previous result.
        /// </summary>
        DataTable dt;
        clsFuncionesConexionSQL     objFuncionesConexionSQL     = new clsFuncionesConexionSQL();
        SqlConnection conexion;
        clsFunciones                objFunciones                = new clsFunciones();

        public clsGenerarReportes()
        {
            // Starts at 0, so a caller that reads it before any search sees the no-result value.
            this.resultadoBusqueda = 0;
        }

        /// <summary>
        /// Turns the search text into a whole number for the SQL. long.TryParse accepts surrounding
        /// spaces and a sign, so ' 42' gives '42' and '007' gives '7'. Anything else gives '0':
        /// empty text, null, decimals such as '4.5', and values beyond the range of long.
        /// </summary>
        private string getValorNumerico(string valor)
        {
            long numero;
            if (long.TryParse(valor, out numero))
            {
                return numero.ToString();
            }
            return "0";
        }

        /// <summary>
        /// Doubles each single quote so the text can sit between the quotes of a SQL literal: a'b
        /// becomes a''b. Null is returned unchanged, and concatenating it later leaves the literal
        /// empty.
        /// </summary>
        private string getValorTexto(string valor)
        {
            if (valor == null)
            {
                return valor;
            }
            return valor.Replace("'", "''");
        }

        public DataTable doBusquedaFacturasProveedor(string textoBusqueda, String fecha1, String fecha2)
        {
            String campos = "", tablas = "", consulta = "";

            textoBusqueda = getValorNumerico(textoBusqueda);
            fecha1 = getValorTexto(fecha1);
            fecha2 = getValorTexto(fecha2);

            conexion = objFuncionesConexionSQL.doConexionSQL();
            dt = null;

            campos      = "DOCU_NO_FACTURA";
            tablas      = "WELTARO1CF.CDOC01";
            // The number may match the declaration or either supplier column.
            consulta    = "WHERE (CAMPOMERCC = " + textoBusqueda + " or DOCU_INTE_PROVEEDOR = " + textoBusqueda + " or DOCU_INTE_PROVEEDOR2 = " + textoBusqueda + ") and DOCU_FEEMISION between '" + fecha1 + "' and '" + fecha2 + "' ";
            resultadoBusqueda = objFunciones.getSelectQueryBusqueda(campos, tablas, consulta, conexion);
            if (resultadoBusqueda != 0)
            {
                // IIF gives '0' when DOCU_TABLA5_DOCTO is empty and also when it is NULL, because
                // NULL <> '' is not true. Style 23 in CONVERT renders the date as yyyy-mm-dd.
                campos      = "DOCU_NUM_CAJAS,DOCU_NO_FACTURA,numero AS Pedimento,aduana AS Aduana, CONVERT(VARCHAR(10), fechaPedimento, 23) AS fechaPedimento,descripcion,nombreMercancia,financiable,CDOC01.DOCU_INTE_PROVEEDOR AS PROV1,CDOC01.DOCU_INTE_PROVEEDOR2 AS PROV2, CAMPOMERCC AS idPedimento, DOCU_IMPUESTO1, DOCU_IMPUESTO2, DOCU_IMPUESTO3, DOCU_IMPUESTO4, IIF(DOCU_TABLA5_DOCTO <> '', DOCU_TABLA5_DOCTO, '0') AS factura";
                // The INNER JOIN drops invoices whose CAMPOMERCC has no Pedimentos row. The LEFT
                // JOIN to CORD01 keeps invoices with no matching order and fills the order columns
                // with NULL.
                tablas      = "WELTARO1CF.CDOC01 INNER JOIN " +
                              "Pedimentos ON CAMPOMERCC = idpedimentos LEFT JOIN WELTARO1CF.CORD01 ON DOCU_TABLA5_DOCTO = DOCU_TABLA5_ORDEN";
                // This filter uses the value the probe returned, applies it only to the first
                // supplier column, and keeps the same date range.
                consulta    = "WHERE WELTARO1CF.CDOC01.DOCU_INTE_PROVEEDOR = " + resultadoBusqueda.ToString() + " and DOCU_FEEMISION between '" + fecha1 + "' and '" + fecha2 + "' ";
                dt          = objFunciones.getSelectQueryBusquedaGrid(campos, tablas, consulta, conexion);
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return dt;
        }

        public DataTable doBusquedaFacturasPedimento(string textoBusqueda, String fecha1, String fecha2)
        {
            String campos = "", tablas = "", consulta = "";

            textoBusqueda = getValorNumerico(textoBusqueda);
            fecha1 = getValorTexto(fecha1);
            fecha2 = getValorTexto(fecha2);

            conexion    = objFuncionesConexionSQL.doConexionSQL();
            dt          = null;

            campos      = "DOCU_NO_FACTURA";
            tablas      = "WELTARO1CF.CDOC01";
            // Here the number is matched only against the declaration column.
            consulta    = "WHERE CAMPOMERCC = " + textoBusqueda + " and DOCU_FEEMISION between '" + fecha1 + "' and '" + fecha2 + "' ";
            resultadoBusqueda = objFunciones.getSelectQueryBusqueda(campos, tablas, consulta, conexion);
            if (resultadoBusqueda != 0)
            {
                campos      = "DOCU_NUM_CAJAS,DOCU_NO_FACTURA,numero AS Pedimento,aduana AS Aduana, CONVERT(VARCHAR(10), fechaPedimento, 23) AS fechaPedimento,descripcion,nombreMercancia,financiable,CDOC01.DOCU_INTE_PROVEEDOR AS PROV1,CDOC01.DOCU_INTE_PROVEEDOR2 AS PROV2, CAMPOMERCC AS idPedimento, COTI_NUMENT, COTI_PALETAS, COTI_BODEGA, DOCU_IMPUESTO1, DOCU_IMPUESTO2, DOCU_IMPUESTO3, DOCU_IMPUESTO4, IIF(DOCU_TABLA5_DOCTO <> '', DOCU_TABLA5_DOCTO, '0') AS factura";
                // The extra LEFT JOIN to CINV01 adds the COTI columns and yields one row per
                // matching line, so an invoice with several lines appears several times.
                tablas      = "WELTARO1CF.CDOC01 INNER JOIN Pedimentos" +
                              " ON CAMPOMERCC = idpedimentos LEFT JOIN WELTARO1CF.CORD01 ON DOCU_TABLA5_DOCTO = DOCU_TABLA5_ORDEN" +
                              " LEFT JOIN WELTARO1CF.CINV01 ON DOCU_TABLA5_DOCTO = COTI_NUM_C";
                // Unlike the probe, this filter has no date range, so every invoice of the
                // declaration is returned.
                consulta    = "WHERE  CDOC01.CAMPOMERCC = " + resultadoBusqueda.ToString();

                dt                = objFunciones.getSelectQueryBusquedaGrid(campos, tablas, consulta, conexion);
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return dt;
        }

        public DataTable doBusquedaFacturasPedimentoFechas(String fecha1, String fecha2)
        {
            String campos = "", tablas = "", consulta = "";
            // This probe returns a bool instead of an id. The starting value is overwritten by the
            // call.
            Boolean resultado = true;

            fecha1 = getValorTexto(fecha1);
            fecha2 = getValorTexto(fecha2);

            conexion = objFuncionesConexionSQL.doConexionSQL();
            dt = null;

            campos = "DOCU_NO_FACTURA";
            tablas = "WELTARO1CF.CDOC01";
            consulta = "WHERE DOCU_FEEMISION between '" + fecha1 + "' and '" + fecha2 + "' ";
            // No number is involved: the probe only checks that invoices exist in the range, and
            // resultadoBusqueda keeps the value from any earlier search.
            resultado = objFunciones.getSelectQueryReporte(campos, tablas, consulta, conexion);
            if (resultado)
            {
                // This column list is the supplier search's list with DOCU_CVE_CLIE added.
                campos = "DOCU_NUM_CAJAS,DOCU_NO_FACTURA,numero AS Pedimento,aduana AS Aduana, CONVERT(VARCHAR(10), fechaPedimento, 23) AS fechaPedimento,descripcion,nombreMercancia,financiable, DOCU_CVE_CLIE , CDOC01.DOCU_INTE_PROVEEDOR AS PROV1,CDOC01.DOCU_INTE_PROVEEDOR2 AS PROV2, CAMPOMERCC AS idPedimento, DOCU_IMPUESTO1, DOCU_IMPUESTO2, DOCU_IMPUESTO3, DOCU_IMPUESTO4, IIF(DOCU_TABLA5_DOCTO <> '', DOCU_TABLA5_DOCTO, '0') AS factura";
                tablas = "WELTARO1CF.CDOC01 INNER JOIN " +
                              "Pedimentos ON CAMPOMERCC = idpedimentos LEFT JOIN WELTARO1CF.CORD01 ON DOCU_TABLA5_DOCTO = DOCU_TABLA5_ORDEN";
                consulta = "WHERE DOCU_FEEMISION between '" + fecha1 + "' and '" + fecha2 + "' ";
                dt = objFunciones.getSelectQueryBusquedaGrid(campos, tablas, consulta, conexion);
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return dt;
        }

        public DataTable doBusquedaFacturasDetalle(string textoBusqueda)
        {
            String campos = "", tablas = "", consulta = "";

            textoBusqueda = getValorNumerico(textoBusqueda);

            conexion = objFuncionesConexionSQL.doConexionSQL();
            dt = null;

            campos      = "COTI_NO";
            tablas      = "WELTARO1CF.CINV01";
            // The typed number is matched against COTI_NUM_C; the detail query then filters by the
            // probe's value instead.
            consulta    = "WHERE COTI_NUM_C = " + textoBusqueda + "";
            resultadoBusqueda = objFunciones.getSelectQueryBusqueda(campos, tablas, consulta, conexion);
            if (resultadoBusqueda != 0)
            {
                campos      = "COTI_NUM_C,COTI_NOARTICULO,COTI_PALETAS,COTI_CVEART,COTI_PESOKG,COTI_PRECIOO,COTI_NO,COTI_PRECIOOORG,COTI_TLC1,COTI_TLC2,COTI_NUMENT,COTI_NUM_C,COTI_NOMART,COTI_CAJAS,COTI_CTRLTIMETEMP,COTI_CTAIGI, DOCU_TABLA7_COTIZ, COTI_MONEDA, CAST(DOCU_TIPCAM*1000 AS Int)/1000 AS DOCU_TIPCAM, COTI_TIPCAMORG, COTI_CVEORG1, COTI_CVEORG2, COTI_IMPORTE,COTI_PESOTOTAL,COTI_PRECIO, DOCU_INTE_AGENTE, COTI_REF1_S, COTI_REF2_S, COTI_TOTIMPTO, COTI_TOTIMPTO2, COTI_TOTIMPTO3, COTI_TOTIMPTO4,COTI_PREOPEFISCALIZ";
                // The LEFT JOIN keeps lines that have no CDOC01 row and fills the CDOC01 columns
                // with NULL.
                tablas      = "WELTARO1CF.CINV01 LEFT JOIN WELTARO1CF.CDOC01 ON COTI_NUM_C = DOCU_TABLA5_DOCTO";
                consulta    = "WHERE COTI_NUM_C = " + resultadoBusqueda.ToString();
                dt = objFunciones.getSelectQueryBusquedaGrid(campos, tablas, consulta, conexion);
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return dt;
        }

        public DataTable doBusquedaProductos(string textoBusqueda, String fecha1, String fecha2)
        {
            string campos, tablas, consulta;
            DataTable auxProductos = null;
        

            DataTable cuentaPedimentos = null;

            textoBusqueda = getValorNumerico(textoBusqueda);
            fecha1 = getValorTexto(fecha1);
            fecha2 = getValorTexto(fecha2);

            conexion = objFuncionesConexionSQL.doConexionSQL();
            dt = null;

            campos = "CAMPOMERCC as CuentaPedimento";

            tablas = "WELTARO1CF.CDOC01 INNER JOIN " +
                     "WELTARO1CF.CORD01 ON WELTARO1CF.CORD01.DOCU_TABLA4_ORDEN = WELTARO1CF.CDOC01.DOCU_TABLA4_DOCTO LEFT JOIN " +
                     "Pedimentos ON CAMPOMERCC = idpedimentos " +
                     "LEFT JOIN WELTARO1CF.CINV01 ON DOCU_TABLA5_DOCTO = COTI_NUM_C " +
                     "LEFT JOIN WELTARO1CF.CMAT01 ON COTI_CVEART = MATE_CVE";
            // The probe joins the same tables as the later query. It only finds a value when the
            // declaration has invoices in the range with a matching order in CORD01, since that
            // join is the only inner one.
            consulta = "WHERE CAMPOMERCC = " + textoBusqueda + " and DOCU_FEEMISION between '" + fecha1 + "' and '" + fecha2 + "' ";
            resultadoBusqueda = objFunciones.getSelectQueryBusqueda(campos, tablas, consulta, conexion);
            if (resultadoBusqueda != 0)
            {
                tablas = "WELTARO1CF.CDOC01";
                // DISTINCT combined with equality on CAMPOMERCC leaves at most one row, so the
                // loop below runs once or not at all.
                campos = "DISTINCT CAMPOMERCC as CuentaPedimento";
                consulta = "WHERE DOCU_FEEMISION between '" + fecha1 + "' and '" + fecha2 + "' and CAMPOMERCC = " + resultadoBusqueda.ToString();

                cuentaPedimentos = objFunciones.getSelectQueryBusquedaGrid(campos, tablas, consulta, conexion);

                // One costing instance serves every iteration; each doGenerarCosteo call
                // overwrites its fields.
                clsGenerarCosteo objGenerarCosteo = new clsGenerarCosteo();

                for (int i = 0; i< cuentaPedimentos.Rows.Count;i++)
                {

                    // Costing writes to DetalleCosteo before the rows are read.
                    int totalCajasPedimentos = objGenerarCosteo.doGenerarCosteo(Convert.ToInt32(cuentaPedimentos.Rows[i][0].ToString()));
                    // The column order here must stay in step with the 35 positional copies below.
                    campos = "CDOC01.DOCU_INTE_PROVEEDOR AS PROV1,DOCU_NO_FACTURA,CDOC01.DOCU_INTE_PROVEEDOR2 AS PROV2,COTI_NUMENT,CDOC01.CAMPOMERCC,DOCU_MONEDA,COTI_VALAD,DOCU_DEPA,CuentaPedimento as DOCU_NUM_CAJAS,CAST(DOCU_TIPCAM as int)/10*(((TotalCajas/CuentaPedimento)))  as  DOCU_TIPCAM,aduana,numero,COTI_NOART,COTI_NOMART,COTI_PALETAS,COTI_NOART,COTI_CVEART,COTI_PESOKG,COTI_CANTIDAD,COTI_PRECIOORG,COTI_TIPCAMORG,COTI_CVEORG1,COTI_CVEORG2,COTI_IMPORTE,COTI_PESOTOTAL,COTI_PRECIOO* TotalCajas as COTI_PRECIOO,COTI_NO,COTI_NUM_C,COTI_CVEART,MATE_CLASIFICACION,descripcion,nombreMercancia,financiable,MONTOTOTAL,IIF(DOCU_TABLA5_DOCTO <> '', DOCU_TABLA5_DOCTO, '0') AS factura";
                    // Each source is limited to this declaration through a derived table.
                    // TotalCajas is the costing box total pasted in as a literal, and
                    // CuentaPedimento is the sum of DOCU_NUM_CAJAS over the declaration's CDOC01
                    // rows; both repeat on every row. As a result the column aliased
                    // DOCU_NUM_CAJAS holds the declaration's summed boxes, and COTI_PRECIOO comes
                    // out multiplied by TotalCajas.
                    tablas = "(SELECT CDOC01.*, " + totalCajasPedimentos.ToString() + " AS TotalCajas, " +
                             "(SELECT SUM(DOCU_NUM_CAJAS) FROM WELTARO1CF.CDOC01 WHERE CAMPOMERCC = " + Convert.ToInt32(cuentaPedimentos.Rows[i][0].ToString()).ToString() + ") AS CuentaPedimento " +
                             "FROM WELTARO1CF.CDOC01 WHERE CAMPOMERCC = " + Convert.ToInt32(cuentaPedimentos.Rows[i][0].ToString()).ToString() + ") AS CDOC01 INNER JOIN " +
                             "(SELECT * FROM WELTARO1CF.CORD01 WHERE DOCU_TABLA4_ORDEN IN (SELECT DOCU_TABLA4_DOCTO FROM WELTARO1CF.CDOC01 WHERE CAMPOMERCC = " + Convert.ToInt32(cuentaPedimentos.Rows[i][0].ToString()).ToString() + ")) AS CORD01 ON CORD01.DOCU_TABLA4_ORDEN = CDOC01.DOCU_TABLA4_DOCTO " +
                             "LEFT JOIN (SELECT * FROM Pedimentos WHERE idpedimentos = " + Convert.ToInt32(cuentaPedimentos.Rows[i][0].ToString()).ToString() + ") AS Pedimentos ON CAMPOMERCC = idpedimentos " +
                             "LEFT JOIN (SELECT * FROM WELTARO1CF.CINV01 WHERE COTI_NUM_C IN (SELECT DOCU_TABLA5_DOCTO FROM WELTARO1CF.CDOC01 WHERE CAMPOMERCC = " + Convert.ToInt32(cuentaPedimentos.Rows[i][0].ToString()).ToString() + ")) AS CINV01 ON DOCU_TABLA5_DOCTO = COTI_NUM_C " +
                             "LEFT JOIN WELTARO1CF.CMAT01 ON COTI_CVEART = MATE_CVE";
                    // Both conditions name the same id, because the loop's value came from a query
                    // filtered by the probe's value.
                    consulta = "WHERE CDOC01.CAMPOMERCC = " + resultadoBusqueda.ToString() + " AND CDOC01.CAMPOMERCC = " + Convert.ToInt32(cuentaPedimentos.Rows[i][0].ToString()).ToString();
                    dt = objFunciones.getSelectQueryBusquedaGrid(campos, tablas, consulta, conexion);

                    // The first result's Copy brings its schema and rows; later results are
                    // appended into it by position.
                    if (auxProductos == null)
                    {
                        auxProductos = dt.Copy();
                        dt = null;
                    }
                    else
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            // Copies row indexes 0 to 34. Adding or removing a column in campos
                            // breaks this copy.
                            auxProductos.Rows.Add(new object[] {  row[0], row[1], row[2], row[3], row[4], row[5], row[6], row[7] ,row[8], row[9], row[10], row[11], row[12], row[13], row[14], row[15], row[16],
                                                                    row[17], row[18], row[19], row[20], row[21], row[22], row[23], row[24], row[25], row[26], row[27], row[28], row[29], row[30], row[31], row[32], row[33], row[34]
                                });
                        }
                      
                        dt = null;
                    }

                }
               
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            // Null when the probe finds nothing or the distinct query returns no row.
            return auxProductos;
        }

        public DataTable doBusquedaPedimento(string textoBusqueda, String fecha1, String fecha2)
        {
            String campos = "", tablas = "", consulta = "";

            textoBusqueda = getValorNumerico(textoBusqueda);
            fecha1 = getValorTexto(fecha1);
            fecha2 = getValorTexto(fecha2);

            conexion = objFuncionesConexionSQL.doConexionSQL();
            dt = null;

            campos = "idPedimentos";
            tablas = "Pedimentos";
            // One number is tried against four columns of Pedimentos, and the results are limited
            // to the fecha range.
            consulta = "WHERE (idPedimentos = " + textoBusqueda + " OR numero = " + textoBusqueda + " OR aduana = " + textoBusqueda + " OR referenciaPedimento = " + textoBusqueda + ") and fecha between '" + fecha1 + "' and '" + fecha2 + "' ";
            resultadoBusqueda = objFunciones.getSelectQueryBusqueda(campos, tablas, consulta, conexion);
            if (resultadoBusqueda != 0)
            {

                clsGenerarCosteo objGenerarCosteo = new clsGenerarCosteo();
                // Costing runs before the grid query, so DetalleCosteo holds freshly computed
                // per-box values when it is read. Every call of this search runs the full costing
                // again.
                int totalCajasPedimentos = objGenerarCosteo.doGenerarCosteo(resultadoBusqueda);

                // Each per-box amount is multiplied by the boxes of its own row (cuenta) to give an
                // amount per invoice.
                campos = "idPedimentos AS CuentaPedimento, aduana, numero, CONVERT(VARCHAR(10), fecha, 23) AS fecha, referenciaPedimento, descripcion, nombreMercancia, financiable AS FinanciablePedimento, pedimentos.tipoDeCambio AS TipoDeCambio, pedimentos.tipoDeCambioVenta AS TipoDeCambioVenta, pedimentos.tipoDeCambioCosto AS TipoDeCambioCosto, pedimentos.DTA, pedimentos.PRV, pedimentos.IGI, pedimentos.IVA, pedimentos.IEPS, pedimentos.flete, pedimentos.proveedorFlete, pedimentos.shipper, pedimentos.honorarios, pedimentos.maniobras, pedimentos.importacionDefinitiva, pedimentos.esSimulacion,DetalleCosteo.DTA * DetalleCosteo.cuenta AS DtaFactura, DetalleCosteo.PRV * DetalleCosteo.cuenta AS PRVFactura, DetalleCosteo.Materiales * DetalleCosteo.cuenta AS MaterialesFactura, DetalleCosteo.MontoCaja * DetalleCosteo.cuenta AS MontoCajaFactura, DetalleCosteo.MontoPorCaja * DetalleCosteo.cuenta AS MontoPorCajaFactura, DetalleCosteo.IGI * DetalleCosteo.cuenta AS IGIFactura, DetalleCosteo.IVA * DetalleCosteo.cuenta AS IVAFactura, DetalleCosteo.IEPS * DetalleCosteo.cuenta AS IEPSFactura, DetalleCosteo.FletePorCaja * DetalleCosteo.cuenta AS FletePorCajaFactura, DetalleCosteo.HonorariosPorCaja * DetalleCosteo.cuenta AS HonorariosPorCajaFactura, DetalleCosteo.ManiobrasPorCaja * DetalleCosteo.cuenta AS ManiobrasPorCajaFactura, DetalleCosteo.ShipperPorCaja * DetalleCosteo.cuenta AS ShipperPorCajaFactura, DetalleCosteo.Destino AS DestinoFactura, DetalleCosteo.Flete as FleteFactura, DetalleCosteo.Honorarios AS HonorariosFactura, DetalleCosteo.Maniobras AS ManiobrasFactura, DetalleCosteo.Shipper AS ShipperFactura, DetalleCosteo.costoTOtalMN * DetalleCosteo.cuenta AS costoTotalMNFactura, pedimentos.JALVEVOFinanciamiento AS JALVEVOFinanciamientoPedimento, pedimentos.JALVEVOProyecto AS JALVEVOProyectoPedimento, pedimentos.OBRELINFinanciamiento AS OBRELINFinanciamientoPedimento, pedimentos.OBRELINProyecto AS OBRELINProyectoPedimento, pedimentos.SOLREVELFinanciamiento AS SOLREVELFinanciamientoPedimento, pedimentos.SOLREVELProyecto AS SOLREVELProyectoPedimento, DetalleCosteo.JALVEVOFinanciamiento AS JALVEVOFinanciamientoFactura, DetalleCosteo.JALVEVOProyecto AS JALVEVOProyectoFactura, DetalleCosteo.OBRELINFinanciamiento AS OBRELINFinanciamientoFactura, DetalleCosteo.OBRELINProyecto AS OBRELINProyectoFactura, DetalleCosteo.SOLREVELFinanciamiento AS SOLREVELFinanciamientoFactura, DetalleCosteo.SOLREVELProyecto AS SOLREVELProyectoFactura, DetalleCosteo.FacturaOBRELIN AS FacturaOBRELINFactura, publico2 AS publicoFactura, proveedor, factura, proveedor2, auxFacturacion, DetalleCosteo.precioPromedio / pedimentos.tipoDeCambioCosto AS precioPromedioD, (DetalleCosteo.precioPromedio / pedimentos.tipoDeCambioCosto) * DetalleCosteo.cuenta " +
                      "AS precioPromedioDT";
                // The CROSS JOIN attaches the costing box total as a one-row table. The INNER JOIN
                // keeps only declarations that have DetalleCosteo rows. The LEFT JOIN to
                // Auxiliar_Facturacion must match invoice, supplier and second supplier together,
                // and gives NULLs when no entry matches all three.
                tablas = "Pedimentos CROSS JOIN (SELECT " + totalCajasPedimentos.ToString() + " AS TotalCajas) AS Totales INNER JOIN" +
                         " DetalleCosteo ON Pedimentos.idpedimentos = DetalleCosteo.idPedimento LEFT JOIN " +
                         " CosteoDePedimentos.dbo.Auxiliar_Facturacion ON factura = facturaMaestro AND proveedor = proveedorMaestro AND proveedor2 = proveedorOpcional";
                consulta = "WHERE idpedimentos = " + resultadoBusqueda.ToString();

                // Example from the column list: precioPromedio 200 at cost rate 20 gives
                // precioPromedioD 10, and with cuenta 3 gives precioPromedioDT 30.
                dt = objFunciones.getSelectQueryBusquedaGrid(campos, tablas, consulta, conexion);
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return dt;
        }

        /// <summary>
        /// Same two-step lookup by COTI_NUM_C as doBusquedaFacturasDetalle, returning the invoice
        /// lines joined to their CDOC01 row.
        /// </summary>
        public DataTable doBusquedaPeso(string textoBusqueda)
        {

            String campos   = "", tablas   = "", consulta = "";

            textoBusqueda = getValorNumerico(textoBusqueda);

            conexion    = objFuncionesConexionSQL.doConexionSQL();
            dt          = null;

            campos      = "COTI_NO";
            tablas      = "WELTARO1CF.CINV01";
            consulta    = "WHERE COTI_NUM_C = " + textoBusqueda + "";
            resultadoBusqueda = objFunciones.getSelectQueryBusqueda(campos, tablas, consulta, conexion);
            if (resultadoBusqueda != 0)
            {
                campos      = "COTI_NUM_C,COTI_NOARTICULO,COTI_PALETAS,COTI_CVEART,COTI_PESOKG,COTI_PRECIOO,COTI_NO,COTI_PRECIOOORG,COTI_TLC1,COTI_TLC2,COTI_NUMENT,COTI_NUM_C,COTI_NOMART,COTI_CAJAS,COTI_CTRLTIMETEMP,COTI_CTAIGI, DOCU_TABLA7_COTIZ, COTI_MONEDA, CAST(DOCU_TIPCAM*1000 AS Int)/1000 AS DOCU_TIPCAM, COTI_TIPCAMORG, COTI_CVEORG1, COTI_CVEORG2, COTI_IMPORTE,COTI_PESOTOTAL,COTI_PRECIO, DOCU_INTE_AGENTE, COTI_REF1_S, COTI_REF2_S, COTI_TOTIMPTO1, COTI_TOTIMPTO2, COTI_TOTIMPTO3, COTI_TOTIMPTO4,COTI_PREOPEFISCALIZ";
                tablas      = "WELTARO1CF.CINV01 LEFT JOIN WELTARO1CF.CDOC01 ON COTI_NUM_C = DOCU_TABLA5_DOCTO";
                consulta    = "WHERE COTI_NUM_C = " + resultadoBusqueda.ToString();
                dt = objFunciones.getSelectQueryBusquedaGrid(campos, tablas, consulta, conexion);
            }

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            return dt;
        }
    }
}
