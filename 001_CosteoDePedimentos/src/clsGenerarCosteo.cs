/*
 * Spreads the charges of one import declaration over its rows in
 * CosteoDePedimentos.dbo.DetalleCosteo and converts them by the declaration's cost exchange rate.
 * doGenerarCosteo first reads the box total from WELTARO1CF.CDOC01 and the rates and charges from
 * Pedimentos into fields. It then runs a fixed series of UPDATE statements that reset, split and
 * convert the amounts. Every later step reads the fields filled by those two reads, so the reads
 * must come first. Each step opens its own connection into the conexion field and closes it before
 * the next step starts.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CosteoDePedimentos
{
    /// <summary>
    /// Holds the state of one costing run. The report searches create an instance before calling
    /// doGenerarCosteo, and a second call on the same instance overwrites every field.
    /// </summary>
    class clsGenerarCosteo
    {
        clsFuncionesConexionSQL     objFuncionesConexionSQL     = new clsFuncionesConexionSQL();
        /// <summary>
        /// Reassigned by each method that talks to the database, so it only ever holds the
        /// connection of the step in progress.
        /// </summary>
        SqlConnection conexion;
        clsFunciones                objFunciones                = new clsFunciones();
        /// <summary>
        /// totalCajasPedimento is filled by getObtenerTotalCajas; it is both the divisor of the
        /// per-box fees and the value doGenerarCosteo returns.
        /// </summary>
        private int idPedimento, totalCajasPedimento;
        private bool esSimulacion;
        /// <summary>
        /// tipoCambioCosto is the divisor in every conversion below; all three rates come from the
        /// Pedimentos row.
        /// </summary>
        private float  tipoCambioPedimento, tipoCambioCosto, tipoCambioVenta;
        /// <summary>
        /// The declaration's charges as stored in Pedimentos; they are divided only when written
        /// out, never changed in the fields.
        /// </summary>
        private float  DTA, PRV, IGI, IEPS, IVA;
        private float flete, shipper, honorarios, maniobras;
        private string numeroPedimento, proveedorFlete;
        private DateTime fechaPedimento;
      

        public int doGenerarCosteo(int recibeIdPedimento)
        {
            // The id must be set before either read, since both build their WHERE clause from it.
            this.idPedimento = recibeIdPedimento;
            // The box total is read before the costing steps because the fee split uses it as its
            // divisor.
            this.getObtenerTotalCajas();
            this.getObtenerDatosPedimento();
            this.doGenerarCostosDetalleFacturas();
            // The box total is returned so callers can put it into their own report queries.
            return totalCajasPedimento;
        }

        public void getObtenerDatosPedimento()
        {
            String campos   = "";
            String tablas   = "";
            String consulta = "";
            conexion        = objFuncionesConexionSQL.doConexionSQL();

            // The order of these columns fixes the indexes read by obtenerParametrosPedimento:
            // idpedimentos is 0, aduana 1, numero 2, and so on up to esSimulacion at 17.
            // Reordering them shifts every value.
            campos          = "idpedimentos,aduana,numero,fechaPedimento,tipoDeCambio,tipoDeCambioVenta,tipoDeCambioCosto,DTA,PRV,IGI,IEPS,IVA,flete,proveedorFlete,shipper,honorarios,maniobras,esSimulacion";
            tablas          = "Pedimentos";
            consulta        = "WHERE idPedimentos = " + this.idPedimento.ToString();
            try
            {
                String resultadoConsulta = objFunciones.getSelectQueryPedimentos(campos, tablas, consulta, conexion);

                this.obtenerParametrosPedimento(resultadoConsulta);
            }
            finally
            {
                objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
            }
        }
        public void obtenerParametrosPedimento(String recibeInformacion)
        {
       
            Char delimiter = '|';
            // The result is read as a single string of fields separated by '|'. Fewer than 18
            // fields throws IndexOutOfRangeException, and float.Parse and Convert.ToDateTime throw
            // on text they cannot read in the current culture.
            String[] substrings = recibeInformacion.Split(delimiter);

            this.numeroPedimento = substrings[2];
            this.fechaPedimento = Convert.ToDateTime(substrings[3]);
            this.tipoCambioPedimento = float.Parse(substrings[4]);
            // Index 6 is tipoDeCambioCosto and index 5 is tipoDeCambioVenta, following the campos
            // order, so the cost rate is read before the sale rate.
            this.tipoCambioCosto = float.Parse(substrings[6]);
            this.tipoCambioVenta = float.Parse(substrings[5]);
            this.DTA = float.Parse(substrings[7]);
            this.PRV = float.Parse(substrings[8]);
            this.IGI = float.Parse(substrings[9]);
            this.IEPS = float.Parse(substrings[10]);
            this.IVA = float.Parse(substrings[11]);
            this.flete = float.Parse(substrings[12]);
            this.proveedorFlete = substrings[13];
            this.shipper = float.Parse(substrings[14]);
            this.honorarios = float.Parse(substrings[15]);
            this.maniobras = float.Parse(substrings[16]);
            // Convert.ToBoolean accepts True or False in any letter case and throws on other text
            // such as 1.
            if (Convert.ToBoolean(substrings[17]))
            {
                this.esSimulacion = true;
            }
            else
            {
                this.esSimulacion = false;
            }
        }

        public int getObtenerTotalCajas()
        {
            String campos   = "";
            String tablas   = "";
            String consulta = "";
            conexion        = objFuncionesConexionSQL.doConexionSQL();

            campos          = "DOCU_NUM_CAJAS";
            tablas          = "WELTARO1CF.CDOC01";
            consulta        = "WHERE CAMPOMERCC = " + this.idPedimento.ToString();
            // The box total is whatever int getSelectQueryId yields for DOCU_NUM_CAJAS on the
            // CDOC01 rows of this declaration. A 0 here later switches off the per-box fee split.
            this.totalCajasPedimento    = objFunciones.getSelectQueryId(campos,tablas, consulta,conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            return this.totalCajasPedimento;
        }

        /// <summary>
        /// Clears first only the per-box fees, the box amount and the total cost. DTA, PRV, IGI,
        /// IEPS and IVA are kept: each later step picks its rows by a nonzero value there, and IGI,
        /// IEPS and IVA are converted in place, so running it twice converts them twice.
        /// </summary>
        public void doGenerarCostosDetalleFacturas()
        {
            this.setMontosEnCeros();
            this.setMontoPRV();
            this.setMontoDTA();
            this.setMontoIGI();
            this.setMontoIEPS();
            this.setMontoIVA();
            this.setMontoFleteShipperHonorariosManiobras();
            // The product cost reads its rates from Pedimentos inside the SQL rather than from the
            // fields, so it depends only on the stored row.
            this.setMontoCostoProducto();
        }
        
        public void setMontosEnCeros()
        {
            String tabla    = "";
            String campos   = "";
            String consulta = "";
            conexion        = objFuncionesConexionSQL.doConexionSQL();

            tabla           = "CosteoDePedimentos.dbo.DetalleCosteo";
            // Only these six columns are zeroed, on every row of the declaration. When the box
            // total is 0 the fee step is skipped, so the per-box fees stay at 0.
            campos          = "FletePorCaja = 0, ShipperPorCaja = 0, HonorariosPorCaja = 0, ManiobrasPorCaja= 0, MontoPorCaja = 0,costoTotalMN=0";
            consulta        = "WHERE idPedimento = " + this.idPedimento.ToString();
            objFunciones.setUpdateQuery(tabla, campos, consulta, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }
        
        public void setMontoPRV()
        {

            int numeroCajasProveedor = 0;
            String tablas       = "";
            String campos       = "";
            String consulta     = "";

            conexion            = objFuncionesConexionSQL.doConexionSQL();
            tablas              = "CosteoDePedimentos.dbo.DetalleCosteo";
            campos              = "SUM(cuenta)";
            // HAVING on the grouped id yields one sum of cuenta over the rows whose prv is not the
            // text '0.00', that is, the boxes that carry a PRV amount.
            consulta            = "GROUP BY idPedimento HAVING idPedimento = " + this.idPedimento.ToString() + " AND prv !='0.00'";
            numeroCajasProveedor = objFunciones.getSelectQueryId(campos, tablas, consulta, conexion);
            // A count of zero would divide by zero below, so it falls back to 1, which charges the
            // whole converted amount to each matching row.
            if (numeroCajasProveedor == 0)
            {
                numeroCajasProveedor = 1;
            }
            tablas              = "CosteoDePedimentos.dbo.DetalleCosteo";
            // Example: PRV 600, cost rate 20 and 10 boxes give 600 / 20 / 10 = 3, written as the
            // same value into every matching row. FacturaOBRELIN is reset to 0 here and in each
            // later update that runs.
            campos              = "PRV = " + (PRV/this.tipoCambioCosto/numeroCajasProveedor).ToString()+ ",FacturaOBRELIN = 0";
            // The filter matches the rows that were counted, so the per-box share times their
            // summed boxes gives back the converted total: 3 * 10 = 30 = 600 / 20.
            consulta            = "WHERE idPedimento = " + this.idPedimento.ToString()+ " "+"AND prv !='0.00'";
            objFunciones.setUpdateQuery(tablas, campos, consulta, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Same split as PRV, with the same guard on the box count.
        /// </summary>
        public void setMontoDTA()
        {
            int     numeroCajasProveedor    = 0;
            String  tablas                  = "";
            String  campos                  = "";
            String  consulta                = "";

            
            conexion                = objFuncionesConexionSQL.doConexionSQL();
            tablas                  = "CosteoDePedimentos.dbo.DetalleCosteo";
            campos                  = "SUM(cuenta)";
            consulta                = "GROUP BY idPedimento HAVING idPedimento = " + this.idPedimento.ToString() + " AND dta !='0.00'";
            numeroCajasProveedor    = objFunciones.getSelectQueryId(campos, tablas, consulta, conexion);
            if (numeroCajasProveedor == 0)
            {
                numeroCajasProveedor = 1;
            }

            tablas                  = "CosteoDePedimentos.dbo.DetalleCosteo";
            // Example: DTA 400, cost rate 20 and 4 boxes give 5 per box.
            campos                  = "DTA = " + (DTA / this.tipoCambioCosto / numeroCajasProveedor).ToString() + ",FacturaOBRELIN = 0";
            consulta                = "WHERE idPedimento = " + this.idPedimento.ToString() + " AND dta !='0.00'";
            objFunciones.setUpdateQuery(tablas, campos, consulta, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        public void setMontoIGI()
        {
            String tablas       = "";
            String campos       = "";
            String consulta     = "";

            conexion            = objFuncionesConexionSQL.doConexionSQL();
            tablas              = "CosteoDePedimentos.dbo.DetalleCosteo";
            // Unlike PRV and DTA, each row's stored value is divided by the cost rate with no
            // split by boxes, so IGI 400 at rate 20 becomes 20. A cost rate of 0 makes the
            // statement fail with a divide-by-zero error in SQL.
            campos              = "IGI = IGI / " + this.tipoCambioCosto.ToString()+",FacturaOBRELIN = 0";
            // Rows whose igi reads '0.00' are left alone, so zero amounts need no division.
            consulta            = "WHERE idPedimento = " + this.idPedimento.ToString()+ " "+"AND igi !='0.00'";
            objFunciones.setUpdateQuery(tablas, campos, consulta, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        public void setMontoIEPS()
        {
            String tablas   = "";
            String campos   = "";
            String consulta = "";

            conexion        = objFuncionesConexionSQL.doConexionSQL();
            tablas          = "CosteoDePedimentos.dbo.DetalleCosteo";
            // Same in-place conversion as IGI, applied only to the rows with a nonzero ieps.
            campos          = "IEPS = IEPS / " + this.tipoCambioCosto.ToString()+",FacturaOBRELIN = 0";
            consulta        = "WHERE idPedimento = " + this.idPedimento.ToString()+ " "+"AND ieps !='0.00'";
            objFunciones.setUpdateQuery(tablas, campos, consulta, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        public void setMontoIVA()
        {
            String tablas       = "";
            String campos       = "";
            String consulta     = "";

            conexion            = objFuncionesConexionSQL.doConexionSQL();
            tablas              = "CosteoDePedimentos.dbo.DetalleCosteo";
            // Same in-place conversion for IVA: an IVA of 32 at rate 16 becomes 2.
            campos              = "IVA = IVA / " + this.tipoCambioCosto.ToString()+",FacturaOBRELIN = 0";
            consulta            = "WHERE idPedimento = " + this.idPedimento.ToString()+ " "+"AND iva !='0.00'";
            objFunciones.setUpdateQuery(tablas, campos, consulta, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        /// <summary>
        /// Divides every fee by the declaration's total boxes and writes it to every row of the
        /// declaration. Freight is not divided by the cost rate, while shipper, fees and handling
        /// are. Example: shipper 1000, rate 20 and 50 boxes give 1 per box. With no box total there
        /// is nothing to divide and no row is written.
        /// </summary>
        public void setMontoFleteShipperHonorariosManiobras()
        {
            String tablas   = "";
            String campos   = "";
            String consulta = "";

            // Returning before the connection is opened leaves nothing to close.
            if (this.totalCajasPedimento == 0)
            {
                return;
            }
            conexion        = objFuncionesConexionSQL.doConexionSQL();
            tablas          = "CosteoDePedimentos.dbo.DetalleCosteo";
            // Example: freight 500 over 50 boxes gives 10 per box, while handling 300 at rate 20
            // over 50 boxes gives 0.3. The division is done in float and is not rounded here.
            campos          = "FletePorCaja = " + (this.flete/this.totalCajasPedimento ).ToString()+  ", "+"ShipperPorCaja = " + (this.shipper/this.tipoCambioCosto/this.totalCajasPedimento).ToString()+", "+"HonorariosPorCaja = " +(this.honorarios/this.tipoCambioCosto/this.totalCajasPedimento).ToString()+", "+"ManiobrasPorCaja= "+(this.maniobras/this.tipoCambioCosto/this.totalCajasPedimento).ToString()+",FacturaOBRELIN = 0";
            consulta        = "WHERE idPedimento = " + this.idPedimento.ToString();
            objFunciones.setUpdateQuery(tablas, campos, consulta, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

        public void setMontoCostoProducto()
        {
            String tablas   = "";
            String campos   = "";
            String consulta = "";

            conexion        = objFuncionesConexionSQL.doConexionSQL();
            tablas          = "CosteoDePedimentos.dbo.DetalleCosteo";
            // The subquery is correlated: each row takes tipoDeCambio / tipoDeCambioCosto from the
            // Pedimentos row whose idpedimentos equals its own idPedimento. Example: MontoCaja 10
            // with rates 18 and 20 gives 10 * 0.9 = 9.
            campos          = "MontoPorCaja = MontoCaja * ( SELECT tipoDeCambio / tipoDeCambioCosto FROM Pedimentos WHERE idpedimentos = idPedimento ),FacturaOBRELIN = 0";
            consulta        = "WHERE idPedimento = " + this.idPedimento.ToString();
            objFunciones.setUpdateQuery(tablas, campos, consulta, conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }

    }
}
