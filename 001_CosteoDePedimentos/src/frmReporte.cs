/*
 * Shows a Crystal Reports file chosen by a numeric code and fills it with rows from a database
 * search. The constructor turns the code into a report file name. It also hides or disables the
 * search box or date pickers that the report does not use. Each search, from the button or the
 * Enter key, calls buscar, which picks the query for the report and stores the table in dt, plus
 * payment values for the pedimento reports. The handler then rebuilds the report through
 * frmReporte_Load, or clears the viewer when no table came back, so buscar must run before that
 * reload.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;

namespace CosteoDePedimentos
{
    public partial class frmReporte : Form
    {
        private int resultadoBusqueda;
        private string path;
        /// <summary>
        /// Holds the report file name, not the numeric code passed to the constructor; every branch
        /// in this form compares against the file name.
        /// </summary>
        private string reporte;
        /// <summary>
        /// Payment values sent as report parameters to the two pedimento reports; buscar fills them
        /// and frmReporte_Load reads them.
        /// </summary>
        private string sManiobra;
        private string sIGI;
        private string sIEPS;
        private string sAlmacenaje;
        private string sPallets;
        /// <summary>
        /// Format string used both for the dates sent to the queries and for the date parameters,
        /// so both receive the same text.
        /// </summary>
        private string formatoFecha;
        private string dirLogotipo;

        /// <summary>
        /// Table from the last search; it is null until a search returns one, and frmReporte_Load
        /// binds whatever it holds.
        /// </summary>
        private DataTable dt;
        
        clsGenerarReportes objGenerarReportes;
        clsFuncionesConexionSQL objFuncionesConexionSQL;
        clsFunciones objFunciones;

        SqlConnection conexion;

        /// <summary>
        /// The code is parsed as an integer, so a non-numeric code or one outside 10 to 18 throws
        /// at the array lookup. Example: "16" gives index 6, ReportePedimentoProveedorDetalle.rpt.
        /// </summary>
        public frmReporte(string reporte, string formatoFecha, string dirLogotipo)
        {
            InitializeComponent();

            this.resultadoBusqueda = 0;
            // Report files are loaded from the executable's own directory.
            this.path = Path.GetDirectoryName(Application.ExecutablePath);

            this.reporte = "";
            this.sManiobra = "";
            this.sIGI = "";
            this.sIEPS = "";
            this.sAlmacenaje = "";
            this.sPallets = "";
            this.formatoFecha = "";
            this.dirLogotipo = "";

            this.dt = null;

            this.objGenerarReportes = new clsGenerarReportes();
            this.objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            this.objFunciones = new clsFunciones();

            // Constructor arguments overwrite the empty defaults set above; formatoFecha must be
            // set before any date is formatted for a search or parameter.
            // The menu passes codes "10".."18" (no 13); each names its report file.
            reporte = new[] { "ReportePedimento.rpt", "ReportePorProducto.rpt", "ReportePedimentoSalida.rpt", "", "ReportePorPeso.rpt", "ReportePedimentoProveedor.rpt", "ReportePedimentoProveedorDetalle.rpt", "ReportePedimentoFechas.rpt", "ReportePedimentoDetalle.rpt" }[int.Parse(reporte) - 10];
            this.reporte = reporte;
            this.formatoFecha = formatoFecha;
            this.dirLogotipo = dirLogotipo;

            // The dates report queries only by date, so the text box is hidden; the provider
            // detail report queries only by text, so the date controls are disabled.
            if (reporte == "ReportePedimentoFechas.rpt")
            {
                toolTxtCampoBuscar.Visible = false;
                toolStripSeparator3.Visible = false;
            }
            else if (reporte == "ReportePedimentoProveedorDetalle.rpt")
            {
                label1.Enabled = false;
                label2.Enabled = false;
                dtpFecha1.Enabled = false;
                dtpFecha2.Enabled = false;
            }
        }

        /// <summary>
        /// Runs first from the Load event, while dt is null and the payment strings are empty, and
        /// again after each search that returns a table. Each run builds a new ReportDocument
        /// instead of changing the one on screen.
        /// </summary>
        private void frmReporte_Load(object sender, EventArgs e)
        {
            this.CRReportes.RefreshReport();

            ReportDocument objReport = new ReportDocument();
            objReport.Load(path + "\\" + reporte);

            // The logo path is wrapped in double quotes so the formula field treats it as a string
            // literal.
            objReport.DataDefinition.FormulaFields["Logotipo"].Text = "\"" + dirLogotipo + "\"";
            objReport.SetDataSource(dt);

            // Parameters differ by report: the two pedimento reports take the five payment values,
            // while the dates and provider reports take both formatted dates.
            if (reporte == "ReportePedimento.rpt" || reporte == "ReportePedimentoSalida.rpt")
            {
                objReport.SetParameterValue("Maniobra", this.sManiobra);
                objReport.SetParameterValue("IGI", this.sIGI);
                objReport.SetParameterValue("IEPS", this.sIEPS);
                objReport.SetParameterValue("Almacenaje", this.sAlmacenaje);
                objReport.SetParameterValue("Pallets", this.sPallets);
            }
            
            if (reporte == "ReportePedimentoFechas.rpt")
            {
                objReport.SetParameterValue("Fecha1", dtpFecha1.Value.ToString(formatoFecha));
                objReport.SetParameterValue("Fecha2", dtpFecha2.Value.ToString(formatoFecha));
            }
            if (reporte == "ReportePedimentoProveedor.rpt")
            {
                objReport.SetParameterValue("Fecha1", dtpFecha1.Value.ToString(formatoFecha));
                objReport.SetParameterValue("Fecha2", dtpFecha2.Value.ToString(formatoFecha));
            }
            
            this.CRReportes.ReportSource = objReport;
        }

        private void toolBtnBuscar_Click(object sender, EventArgs e)
        {
            // buscar runs outside the try, so exceptions from its queries are not handled here;
            // only errors from loading and binding the report reach these handlers.
            this.buscar();

            try
            {
                if (this.dt != null)
                {
                    this.frmReporte_Load(sender, e);
                }
                else
                {
                    // A null table empties the viewer so the previous result does not stay on
                    // screen.
                    this.frmReporteUnload();
                }
            }
            catch (LogOnException lExc)
            {
                MessageBox.Show("Error al cargar el reporte\n" + lExc);
            }
            catch (DataSourceException dsExc)
            {
                MessageBox.Show("Error al cargar el reporte\n" + dsExc);
            }
            catch (EngineException eExc)
            {
                MessageBox.Show(eExc.Message);
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error al cargar el reporte\n" + exc);
            }
        }

        public void buscar()
        {
            string qryBusqueda = this.toolTxtCampoBuscar.Text;
            // Both dates are formatted for every report, even for the ones whose query ignores
            // them.
            string p_fecha1 = this.dtpFecha1.Value.ToString(formatoFecha);
            string p_fecha2 = this.dtpFecha2.Value.ToString(formatoFecha);
            
            // Each report name maps to one query, and the queries differ in whether they get the
            // text, the dates or both. When the name matches none of these, dt keeps its previous
            // value.
            if (reporte == "ReportePedimentoProveedor.rpt")
                this.dt = this.objGenerarReportes.doBusquedaFacturasProveedor(qryBusqueda, p_fecha1, p_fecha2);
            
            if (reporte == "ReportePedimentoDetalle.rpt")
                this.dt = this.objGenerarReportes.doBusquedaFacturasPedimento(qryBusqueda, p_fecha1, p_fecha2);

            if (reporte == "ReportePedimentoFechas.rpt")
                this.dt = this.objGenerarReportes.doBusquedaFacturasPedimentoFechas(p_fecha1, p_fecha2);

            if (reporte == "ReportePedimentoProveedorDetalle.rpt")
                this.dt = this.objGenerarReportes.doBusquedaFacturasDetalle(qryBusqueda);

            if (reporte == "ReportePorPeso.rpt")
                this.dt = this.objGenerarReportes.doBusquedaPeso(qryBusqueda);

            if (reporte == "ReportePedimento.rpt" || reporte == "ReportePedimentoSalida.rpt")
                this.dt = this.objGenerarReportes.doBusquedaPedimento(qryBusqueda, p_fecha1, p_fecha2);

            if (reporte == "ReportePorProducto.rpt")
                this.dt = this.objGenerarReportes.doBusquedaProductos(qryBusqueda, p_fecha1, p_fecha2);

            if (this.dt != null && (reporte == "ReportePedimento.rpt" || reporte == "ReportePedimentoSalida.rpt"))
            {
                // The payment lookup uses objGenerarReportes.resultadoBusqueda as the pedimento
                // id, so it depends on the value left by the search just above. The connection is
                // closed in finally even if a lookup throws.
                conexion = objFuncionesConexionSQL.doConexionSQL("");
                try
                {
                    this.sManiobra = this.objFunciones.getSelectQueryString("pedimento_pagos", "Maniobra", "idPedimento =" + this.objGenerarReportes.resultadoBusqueda.ToString(), conexion);
                    this.sIGI = this.objFunciones.getSelectQueryString("pedimento_pagos", "IGI", "idPedimento =" + this.objGenerarReportes.resultadoBusqueda.ToString(), conexion);
                    this.sIEPS = this.objFunciones.getSelectQueryString("pedimento_pagos", "IEPS", "idPedimento =" + this.objGenerarReportes.resultadoBusqueda.ToString(), conexion);
                    this.sAlmacenaje = this.objFunciones.getSelectQueryString("pedimento_pagos", "Almacenaje", "idPedimento =" + this.objGenerarReportes.resultadoBusqueda.ToString(), conexion);
                    this.sPallets = this.objFunciones.getSelectQueryString("pedimento_pagos", "Pallets", "idPedimento =" + this.objGenerarReportes.resultadoBusqueda.ToString(), conexion);
                }
                finally
                {
                    objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
                }

                // Blank amounts become "0.00", while blank IGI and IEPS fall back to their own
                // names. For example, an empty IGI value sends the text "IGI" as that parameter.
                if (this.sManiobra.Trim().Length == 0)
                    this.sManiobra = "0.00";

                if (this.sIGI.Trim().Length == 0)
                    this.sIGI = "IGI";

                if (this.sIEPS.Trim().Length == 0)
                    this.sIEPS = "IEPS";

                if (this.sAlmacenaje.Trim().Length == 0)
                    this.sAlmacenaje = "0.00";

                if (this.sPallets.Trim().Length == 0)
                    this.sPallets = "0.00";
            }
        }

        private void frmReporteUnload()
        {
            // Setting ReportSource to null leaves the viewer blank after a search that returned no
            // table.
            this.CRReportes.RefreshReport();
            this.CRReportes.ReportSource = null;
        }

        private void toolBtnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolTxtCampoBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter lets the search run from the text box without the button.
            if (e.KeyChar == (char)Keys.Enter)
            {
                this.toolBtnBuscar_Click(sender, e);
            }
        }
    }
}
