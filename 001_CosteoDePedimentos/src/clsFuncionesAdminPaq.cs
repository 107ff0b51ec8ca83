/*
 * Copies supplier and product records from the SDK catalogs into the SQL tables Proveedor and
 * Producto. Each import walks its catalog with the SDK's first, next and EOF calls. It reads a few
 * fields into StringBuilder buffers, filters on them and looks the record up by its code. A
 * nonzero id from the lookup sends the record to an update of its name, and zero sends it to an
 * insert whose id is the table's maximum plus one. Every lookup, update and insert opens its own
 * connection through clsFuncionesConexionSQL, keeps it in the shared conexion field and closes it
 * before returning.
 */
using System;
using System.Linq;
using System.Text;

namespace CosteoDePedimentos
{
    class clsFuncionesAdminPaq
    {

        /// <summary>
        /// Holds the status of the latest SDK call; the imports test it only after positioning on
        /// the first record, and later reads overwrite it.
        /// </summary>
        private int lError;

        private clsFuncionesConexionSQL objFuncionesConexionSQL;
        private clsFunciones objFunciones;

        /// <summary>
        /// Reassigned by each helper for the span of one query and closed before that helper
        /// returns, so no connection stays open from one record to the next.
        /// </summary>
        private System.Data.SqlClient.SqlConnection conexion;

        public clsFuncionesAdminPaq()
        {
            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
        }
        /// <summary>
        /// Importar proveedores desde el comercial a la tabla Proveedor
        /// </summary>
        public void doImportarProveedores()
        {
            int lEOF;

            lEOF = 0;

            // The catalog is walked only when positioning on the first record returns 0; any other
            // code goes to SDK.rError and nothing is imported.
            lError = SDK.fPosPrimerCteProv();
            if (lError == 0)
            {
                while (lEOF == 0)
                {
                    //variables para recibir los valores de las columnas que se desean importar
                    System.Text.StringBuilder sCodigoCliente = new System.Text.StringBuilder(30);
                    // Each buffer's capacity equals the length passed to its read call, for
                    // example 6 for CTipoCliente and CBaja.
                    System.Text.StringBuilder sTipo = new System.Text.StringBuilder(6);
                    System.Text.StringBuilder sNombre = new System.Text.StringBuilder(60);
                    System.Text.StringBuilder sBaja = new System.Text.StringBuilder(6);

                    lError = SDK.fLeeDatoCteProv("CTipoCliente", sTipo, 6);
                    lError = SDK.fLeeDatoCteProv("CBaja", sBaja, 6);

                    // Only records whose CTipoCliente reads exactly "5" or "6" and whose CBaja
                    // reads exactly "0" are imported; code and name are read only for those.
                    if ((sTipo.ToString().Equals("5") || sTipo.ToString().Equals("6")) && sBaja.ToString().Equals("0"))
                    {
                        //leer valores
                        lError = SDK.fLeeDatoCteProv("CCODIGOCLIENTE", sCodigoCliente, 30);
                        lError = SDK.fLeeDatoCteProv("CRAZONSOCIAL", sNombre, 60);

                        // The code is the match key; a lookup result of 0 is taken as no row with
                        // that code yet.
                        int idProveedor = doBuscarProveedor(sCodigoCliente.ToString());
                        if(idProveedor != 0)
                            doUpdateProveedor(idProveedor, sNombre.ToString());
                        else
                            doInsertProveedor(sCodigoCliente.ToString(), sNombre.ToString());

                    }

                    // The cursor moves for every record, filtered or not, and the EOF check after
                    // the move decides whether another pass runs.
                    lError = SDK.fPosSiguienteCteProv();
                    lEOF = SDK.fPosEOFCteProv();
                }
            }
            else { SDK.rError(lError); return; }
        }

        private void doInsertProveedor(string codigoProveedor, string nombreProveedor)
        {
            conexion = objFuncionesConexionSQL.doConexionSQL();

            int ultimoId = objFunciones.doObtenerMaximo("Proveedor", "idProveedor", conexion);

            // The new id is the current maximum plus one, so a maximum of 41 gives 42.
            ultimoId++;

            string tabla = "Proveedor";
            string camposTabla = "(idProveedor, codigo, nombre)";
            // Single quotes are doubled so they stay inside the SQL literals, so Casa D'Oro is
            // sent as 'Casa D''Oro'.
            string datos = ultimoId.ToString() + ", '" + codigoProveedor.Replace("'", "''") + "', '" + nombreProveedor.Replace("'", "''") + "'";

            objFunciones.setInsertQuery(tabla, camposTabla, datos, conexion);

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }
        private void doUpdateProveedor(int idProveedor, string nombre)
        {
            conexion = objFuncionesConexionSQL.doConexionSQL();

            string tabla = "Proveedor";
            string datos = "nombre = '" + nombre.Replace("'", "''") + "'";
            // Only nombre is changed; the codigo that matched the row is left as it is.
            string where = "idProveedor = " + idProveedor.ToString();
            objFunciones.setUpdateQuery(tabla, datos, where, conexion);

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }
        private int doBuscarProveedor(string codigoProveedor)
        {
            conexion = objFuncionesConexionSQL.doConexionSQL();

            string tabla = "Proveedor";
            string columna = "idProveedor";
            string where = "codigo = '" + codigoProveedor.Replace("'", "''") + "'";

            // Gets the idProveedor of the row whose codigo equals the given code;
            // doImportarProveedores treats 0 as not found.
            int idProveedor = objFunciones.getSelectQueryId(tabla, columna, where, conexion);

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            return idProveedor;
        }

        /// <summary>
        /// Importar productos del comercial a la tabla Producto
        /// </summary>
        public void doImportarProductos()
        {
            int lEOF;

            lEOF = 0;

            lError = SDK.fPosPrimerProducto();
            if (lError == 0)
            {
                while (lEOF == 0)
                {
                    //variables para recibir los valores de las columnas que se desean importar
                    System.Text.StringBuilder sCodigoProducto = new System.Text.StringBuilder(30);
                    System.Text.StringBuilder sBaja = new System.Text.StringBuilder(6);
                    System.Text.StringBuilder sNombre = new System.Text.StringBuilder(60);

                    // CBandModInv is read into sBaja, and only a value of exactly "0" lets the
                    // product through.
                    lError = SDK.fLeeDatoProducto("CBandModInv", sBaja, 6);

                    if (sBaja.ToString().Equals("0"))
                    {
                        //leer valores
                        lError = SDK.fLeeDatoProducto("CCODIGOPRODUCTO", sCodigoProducto, 30);
                        lError = SDK.fLeeDatoProducto("CNOMBREPRODUCTO", sNombre, 60);

                        string nombreProducto = sNombre.ToString();
                        // Apostrophes are removed from product names rather than doubled, so D'Oro
                        // is stored as DOro; the doubling in the update and insert helpers then
                        // only changes codes.
                        if (nombreProducto.Contains("'"))
                        {
                            nombreProducto = nombreProducto.Replace("'", "");
                        }

                        // The product code is the match key, the same as for suppliers.
                        int idProducto = doBuscarProducto(sCodigoProducto.ToString());
                        if (idProducto != 0)
                            doUpdateProducto(idProducto, nombreProducto);
                        else
                            doInsertProducto(sCodigoProducto.ToString(), nombreProducto);

                    }

                    lError = SDK.fPosSiguienteProducto();
                    lEOF = SDK.fPosEOFProducto();
                }
            }
            else { SDK.rError(lError); return; }
        }
        private int doBuscarProducto(string codigoProducto)
        {
            conexion = objFuncionesConexionSQL.doConexionSQL();

            string tabla = "Producto";
            string columna = "idProducto";
            string where = "codigo = '" + codigoProducto.Replace("'", "''") + "'";

            int idProducto = objFunciones.getSelectQueryId(tabla, columna, where, conexion);

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            return idProducto;
        }
        private void doUpdateProducto(int idProducto, string nombre)
        {
            conexion = objFuncionesConexionSQL.doConexionSQL();

            string tabla = "Producto";
            string datos = "nombre = '" + nombre.Replace("'", "''") + "'";
            string where = "idProducto = " + idProducto.ToString();
            objFunciones.setUpdateQuery(tabla, datos, where, conexion);

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }
        private void doInsertProducto(string codigoProducto, string nombreProducto)
        {
            conexion = objFuncionesConexionSQL.doConexionSQL();

            // Same maximum-plus-one numbering as doInsertProveedor, on idProducto.
            int ultimoId = objFunciones.doObtenerMaximo("Producto", "idProducto", conexion);

            ultimoId++;

            string tabla = "Producto";
            string camposTabla = "(idProducto, codigo, nombre)";
            string datos = ultimoId.ToString() + ", '" + codigoProducto.Replace("'", "''") + "', '" + nombreProducto.Replace("'", "''") + "'";

            objFunciones.setInsertQuery(tabla, camposTabla, datos, conexion);

            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);
        }
    }
}
