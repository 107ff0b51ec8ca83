/*
 * Builds SQL Server statements as text and runs them to create and extend the program's database
 * tables. crearBaseDatos opens one connection through clsFuncionesConexionSQL and passes each of
 * the twelve CREATE TABLE strings from the builder methods to clsFunciones.crearBase. It then
 * seeds one row each into scpcConfiguracion, scpcUsuarios and scpcPermisos, so the inserts must
 * follow the creates. validarBD reads a count from sys.databases, and ValidarTablasNuevas runs the
 * batch that adds TecladoNumerico to scpcConfiguracion. The three methods share the conexion
 * field, opening it at the start and closing it before they return.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CosteoDePedimentos
{
    /// <summary>
    /// CRUD Inicial.
    /// </summary>
    class clsCrearActualizarBD
    {
        #region VARIABLES GLOBALES

        /// <summary>
        /// Opens and closes the connection for every public method here; doConexionSQL receives the
        /// database name that the caller passes in.
        /// </summary>
        clsFuncionesConexionSQL objFuncsConSQL;
        /// <summary>
        /// Runs every generated SQL string on the open connection through crearBase, whether the
        /// string is a CREATE, an INSERT or the ALTER batch.
        /// </summary>
        clsFunciones objFunc;

        /// <summary>
        /// Holds the connection opened by the most recent public method call. Each method assigns
        /// it before use, so no method depends on a connection left by an earlier call.
        /// </summary>
        SqlConnection conexion;
        #endregion

        /// <summary>
        /// Creates both helper objects once per instance; no connection is opened until a public
        /// method runs.
        /// </summary>
        public clsCrearActualizarBD()
        {
            objFuncsConSQL = new clsFuncionesConexionSQL();
            objFunc = new clsFunciones();
        }

        /// <summary>
        /// Función que verifica si existe la Base de Datos.
        /// </summary>
        public bool validarBD(string bd)
        {
            int result = 0;
            
            // validarBD has no try block, so an exception from opening, querying or closing
            // reaches the caller instead of becoming a false result.
            conexion = objFuncsConSQL.doConexionSQL(bd);
            // Counts the rows in sys.databases whose name matches the current database. The result
            // is read through MSSQLgetSelectQueryInt and compared below.
            result = new clsFuncionesSQL().MSSQLgetSelectQueryInt("sys.databases", "COUNT(*)", "name = DB_NAME()", conexion);
            // The connection is closed before the count is tested, so neither normal return leaves
            // it open.
            objFuncsConSQL.doCerrarConexionSQL(conexion);
            // Only a count of one, the database found, makes the method return true. Every other
            // result, including zero, returns false.
            if (result == 1)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Función para crear la Base y todos su tablas.
        /// 
        /// Retorna: true, en caso de exito.
        ///          false, en caso de error.
        /// </summary>
        public bool crearBaseDatos(string bd)
        {
            // The steps share one connection and run in sequence. The first exception skips all
            // remaining steps; the catch closes the connection and the method returns false.
            try
            {
                // One connection is opened for the whole creation sequence and closed after the
                // last insert, or in the catch when a step fails.
                conexion = objFuncsConSQL.doConexionSQL(bd);
                
                // Each builder returns a complete statement, and crearBase runs it at once on the
                // shared connection. None of the CREATE statements declares a foreign key, so the
                // SQL itself does not force this order among the tables.
                objFunc.crearBase(CREATE_Tabla_scpcConfiguracion(), conexion);
                objFunc.crearBase(CREATE_Tabla_scpcUsuarios(), conexion);
                objFunc.crearBase(CREATE_Tabla_scpcPermisos(), conexion);
                objFunc.crearBase(CREATE_Tabla_scpcEtiquetas(), conexion);

                objFunc.crearBase(CREATE_Tabla_scpcFacturas(), conexion);
                objFunc.crearBase(CREATE_Tabla_scpcDetalleFactura(), conexion);
                objFunc.crearBase(CREATE_Tabla_scpcImpuestos(), conexion);

                objFunc.crearBase(CREATE_Tabla_scpcPedimentos(), conexion);
                objFunc.crearBase(CREATE_Tabla_scpcPedimentosFacturas(), conexion);

                objFunc.crearBase(CREATE_Tabla_scpcProductos(), conexion);

                objFunc.crearBase(CREATE_Tabla_scpcAduanas(), conexion);

                objFunc.crearBase(CREATE_Tabla_scpcMovProcesados(), conexion);

                // The three seed inserts run only after all twelve CREATE statements because each
                // inserts into a table created above; each adds exactly one row.
                objFunc.crearBase(INSERT_TABLE_scpcConfiguracion(), conexion);
                objFunc.crearBase(INSERT_TABLE_scpcUsuarios(), conexion);
                objFunc.crearBase(INSERT_TABLE_scpcPermisos(), conexion);

                objFuncsConSQL.doCerrarConexionSQL(conexion);
                return true;
            }
            catch (Exception ex)
            {
                string mensajeError = ex.Message;
                // If doConexionSQL itself throws, conexion still holds whatever an earlier call
                // left there, possibly null, hence the check. The catch only closes the connection
                // and does nothing to remove tables or rows that earlier steps already created.
                if (conexion != null)
                    objFuncsConSQL.doCerrarConexionSQL(conexion);
                return false;
            }
        }

        /// <summary>
        /// Función para crear la tabla scpcConfiguracion.
        /// </summary>
        public string CREATE_Tabla_scpcConfiguracion()
        {
            // Each builder starts a fresh StringBuilder and reads or writes no field, so the
            // builders can be called on their own and in any order.
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("CREATE TABLE scpcConfiguracion ");
            sql.AppendLine("( ");
            // The three char(1) flag columns are nullable; the seed insert later sets each of them
            // to '1'.
            sql.AppendLine("Pedimentos char(1), Aduanas char(1), Facturas char(1), ");
            // ID is a smallint identity, so on a new table SQL Server numbers rows from 1 and
            // cannot go past 32,767. The seeded configuration row therefore gets ID 1.
            sql.AppendLine("ID smallint identity not null ");
            sql.AppendLine("CONSTRAINT PK_scpcConfiguracion ");
            sql.AppendLine("PRIMARY KEY CLUSTERED ");
            sql.AppendLine("( ");
            sql.AppendLine("Id ASC ");
            sql.AppendLine(")) ");

            return sql.ToString();
        }
        /// <summary>
        /// Función para crear la tabla scpcEtiquetas.
        /// </summary>
        public string CREATE_Tabla_scpcEtiquetas()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("CREATE TABLE scpcEtiquetas ");
            sql.AppendLine("( ");
            // As in every table here, the key is a smallint identity filled by the database, so
            // inserts leave it out unless IDENTITY_INSERT is on.
            sql.AppendLine("IDEtiqueta smallint identity not null, ");
            // IDConfiguracion and NomConfiguracion appear in every table except scpcConfiguracion
            // itself, and no foreign key ties them to it.
            sql.AppendLine("IDConfiguracion smallint, ");
            sql.AppendLine("NomConfiguracion nvarchar (35), ");
            sql.AppendLine("Codigo nvarchar (35), ");
            sql.AppendLine("Descripcion nvarchar (200), ");
            sql.AppendLine("UnidadMedida nvarchar (50), ");
            sql.AppendLine("CodigoArancelario nvarchar (50), ");
            sql.AppendLine("CONSTRAINT PK_scpcEtiquetas ");
            sql.AppendLine("PRIMARY KEY CLUSTERED ");
            sql.AppendLine("( ");
            sql.AppendLine("IDEtiqueta ASC ");
            sql.AppendLine(")) ");

            return sql.ToString();
        }
        /// <summary>
        /// Función para crear la tabla scpcUsuarios.
        /// </summary>
        public string CREATE_Tabla_scpcUsuarios()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("CREATE TABLE scpcUsuarios ");
            sql.AppendLine("( ");
            sql.AppendLine("IDUsuario smallint identity not null, ");
            sql.AppendLine("IDConfiguracion smallint, ");
            sql.AppendLine("NomConfiguracion nvarchar (35), ");
            sql.AppendLine("Usuario nvarchar (35), ");
            // _Password holds up to 128 bytes and Salt is a uniqueidentifier. In this class only
            // the seed insert writes to them.
            sql.AppendLine("_Password varbinary(128),");
            sql.AppendLine("Salt uniqueidentifier, ");
            sql.AppendLine("Activo char (1), ");
            // Foto uses the image type; the seed insert does not list it, so the first user row
            // has NULL there.
            sql.AppendLine("Foto image,");
            sql.AppendLine("CONSTRAINT PK_scpcUsuarios ");
            sql.AppendLine("PRIMARY KEY CLUSTERED ");
            sql.AppendLine("( ");
            sql.AppendLine("IDUsuario ASC ");
            sql.AppendLine(")) ");

            return sql.ToString();
        }
        /// <summary>
        /// Función para crear la tabla scpcPermisos.
        /// </summary>
        public string CREATE_Tabla_scpcPermisos()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("CREATE TABLE scpcPermisos ");
            sql.AppendLine("( ");
            sql.AppendLine("IDPermisos smallint identity not null, ");
            sql.AppendLine("IDConfiguracion smallint, ");
            sql.AppendLine("NomConfiguracion nvarchar (35), ");
            sql.AppendLine("Permiso nvarchar (1), ");
            sql.AppendLine("Modulo nvarchar (200), ");
            sql.AppendLine("Nivel nvarchar (2), ");
            // The constraint is named PK_scpc_Permisos, with an underscore that the table name
            // lacks. SQL Server requires constraint names to be unique within a schema, so every
            // table here uses its own.
            sql.AppendLine("CONSTRAINT PK_scpc_Permisos ");
            sql.AppendLine("PRIMARY KEY CLUSTERED ");
            sql.AppendLine("( ");
            sql.AppendLine("IDPermisos ASC ");
            sql.AppendLine(")) ");

            return sql.ToString();
        }
        /// <summary>
        /// Función para crear la tabla scpcFacturas.
        /// </summary>
        public string CREATE_Tabla_scpcFacturas()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("CREATE TABLE scpcFacturas ");
            sql.AppendLine("( ");
            sql.AppendLine("IDFactura smallint identity not null, ");
            sql.AppendLine("IDConfiguracion smallint, ");
            sql.AppendLine("NomConfiguracion nvarchar (35), ");
            // Folio is the only column besides the key that must be filled; IDConfiguracion and
            // NomConfiguracion accept NULL.
            sql.AppendLine("Folio int NOT NULL, ");
            sql.AppendLine("CONSTRAINT PK_scpcFacturas ");
            sql.AppendLine("PRIMARY KEY CLUSTERED ");
            sql.AppendLine("( ");
            sql.AppendLine("IDFactura ASC ");
            sql.AppendLine(")) ");

            return sql.ToString();
        }
        /// <summary>
        /// Función para crear la tabla scpcDetalleFactura.
        /// </summary>
        public string CREATE_Tabla_scpcDetalleFactura()
        {
            StringBuilder sql = new StringBuilder();
            // The table is created under the plural name scpcDetalleFacturas, while the method
            // name is singular; queries must use the plural name.
            sql.AppendLine("CREATE TABLE scpcDetalleFacturas ");
            sql.AppendLine("( ");
            sql.AppendLine("IDDetalleFactura smallint identity not null, ");
            sql.AppendLine("IDConfiguracion smallint, ");
            sql.AppendLine("NomConfiguracion nvarchar (35), ");
            sql.AppendLine("Folio int NOT NULL, ");
            // FechaFactura is datetime2 and keeps the time of day, while the Fecha column further
            // down is date only.
            sql.AppendLine("FechaFactura datetime2 NOT NULL, ");
            sql.AppendLine("NomProveedor nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("DomProveedor nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("CiudadProv nvarchar(250) NOT NULL, ");
            sql.AppendLine("EstadoProv nvarchar(250) NOT NULL, ");
            sql.AppendLine("PaisProv nvarchar(250) NOT NULL, ");
            sql.AppendLine("NomVendedor nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("DomVendedor nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("CiudadVen nvarchar(250) NOT NULL, ");
            sql.AppendLine("EstadoVen nvarchar(250) NOT NULL, ");
            sql.AppendLine("PaisVen nvarchar(250) NOT NULL, ");
            sql.AppendLine("Page int NOT NULL, ");
            sql.AppendLine("Fecha date NOT NULL, ");
            sql.AppendLine("SKU nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("Descripcion nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("Unit nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("_Description nvarchar(MAX), ");
            // decimal(16, 4) keeps 4 decimal places and 12 integer digits, so the largest Amount
            // is 999999999999.9999. Price at decimal(18, 6) also allows 12 integer digits but
            // keeps 6 decimals.
            sql.AppendLine("Amount decimal(16, 4), ");
            sql.AppendLine("Price decimal(18, 6), ");
            sql.AppendLine("QntyUnit decimal(16, 5), ");
            sql.AppendLine("CONSTRAINT PK_scpcDetalleFacturas ");
            sql.AppendLine("PRIMARY KEY CLUSTERED ");
            sql.AppendLine("( ");
            sql.AppendLine("IDDetalleFactura ASC ");
            sql.AppendLine(")) ");

            return sql.ToString();
        }
        /// <summary>
        /// Función para crear la tabla scpcImpuestos.
        /// </summary>
        public string CREATE_Tabla_scpcImpuestos() {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("CREATE TABLE scpcImpuestos ");
            sql.AppendLine("( ");
            sql.AppendLine("IDImpuesto smallint identity not null, ");
            sql.AppendLine("IDConfiguracion smallint, ");
            sql.AppendLine("NomConfiguracion nvarchar (35), ");
            sql.AppendLine("Folio int NOT NULL, ");
            // The brackets only quote the name, so a query can write the column as Data or as
            // [Data].
            sql.AppendLine("[Data] nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("CONSTRAINT PK_scpcImpuestos ");
            sql.AppendLine("PRIMARY KEY CLUSTERED ");
            sql.AppendLine("( ");
            sql.AppendLine("IDImpuesto ASC ");
            sql.AppendLine(")) ");

            return sql.ToString();
        }

        /// <summary>
        /// Función para crear la tabla scpcPedimentos.
        /// </summary>
        public string CREATE_Tabla_scpcPedimentos()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("CREATE TABLE scpcPedimentos ");
            sql.AppendLine("( ");
            sql.AppendLine("IDPedimentos smallint identity not null, ");
            sql.AppendLine("IDConfiguracion smallint, ");
            sql.AppendLine("NomConfiguracion nvarchar (35), ");
            sql.AppendLine("PreviaSUR bigint, ");
            sql.AppendLine("TasaSUR decimal(13, 6), ");
            sql.AppendLine("NumPedimento nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("OriginalPAT nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("Aduana nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("Posicion nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("Fecha date NOT NULL, ");
            sql.AppendLine("Fraccion_Padre nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("Fraccion_Hijo nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("CANTIDAD decimal(16, 4) NOT NULL, ");
            sql.AppendLine("Unidad nvarchar(MAX) NOT NULL, ");
            // Names that contain spaces, such as [PRECIO UNITARIO], need brackets in every
            // statement that uses them.
            sql.AppendLine("[PRECIO UNITARIO] decimal(17, 6) NOT NULL, ");
            sql.AppendLine("CANTIDAD_REAL decimal(16, 4) NOT NULL, ");
            sql.AppendLine("UNIDAD_REAL nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("[FRACCION ARANCELARIA] nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("UMC nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("PAIS nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("ACTIVO nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("[VALOR UNITARIO] decimal(18, 6) NOT NULL, ");
            sql.AppendLine("IMPUESTO nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("Moneda nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("CPP nvarchar(MAX) NOT NULL, ");
            // Tipo_Cambio is decimal(8, 6), which leaves two integer digits and six decimals, so
            // 17.123456 fits but 100.5 overflows the column.
            sql.AppendLine("Tipo_Cambio decimal(8, 6) NOT NULL, ");
            // From here to the end of the column list every column accepts NULL. A row therefore
            // needs only the NOT NULL columns above, since the database generates the key.
            sql.AppendLine("[Valor Fact_ME] bigint, ");
            sql.AppendLine("IVA_Fact bigint, ");
            sql.AppendLine("ADV_Fact bigint, ");
            sql.AppendLine("IEPS_Fact bigint, ");
            sql.AppendLine("IGI_Fact bigint, ");
            // The dots in [Valor Fact_M.N.] belong to the name, so the brackets are required;
            // without them SQL Server would read the dots as separators between name parts.
            sql.AppendLine("[Valor Fact_M.N.] bigint, ");
            sql.AppendLine("Tratado nvarchar(100), ");
            sql.AppendLine("Cve_Tratado nvarchar(20), ");
            sql.AppendLine("Cve_FP nvarchar(20), ");
            sql.AppendLine("TT nvarchar(20), ");
            sql.AppendLine("Flete decimal(13, 6), ");
            sql.AppendLine("Seguros decimal(13, 6), ");
            sql.AppendLine("EmbalJ decimal(13, 6), ");
            sql.AppendLine("ED decimal(13, 6), ");
            sql.AppendLine("Otros decimal(13, 6), ");
            sql.AppendLine("Valor_Agreg decimal(13, 6), ");
            sql.AppendLine("Valor_GTT decimal(13, 6), ");
            sql.AppendLine("Incrementable nvarchar(300), ");
            sql.AppendLine("DECREMENTABLE nvarchar(300), ");
            sql.AppendLine("Precio_Determinar decimal(13, 6), ");
            sql.AppendLine("Costos_Indirectos decimal(13, 6), ");
            sql.AppendLine("PRC nvarchar(30), ");
            sql.AppendLine("LLAVE nvarchar(30), ");
            // _Year, _Month, _Day and _Date are plain columns, not computed from Fecha. _Month is
            // text of up to 20 characters, while _Year and _Day are int.
            sql.AppendLine("_Year int, ");
            sql.AppendLine("_Month nvarchar (20), ");
            sql.AppendLine("_Day int, ");
            sql.AppendLine("_Date datetime, ");
            sql.AppendLine("Drawback_Status nvarchar(10), ");
            sql.AppendLine("Sectorial nvarchar(20), ");
            sql.AppendLine("SubSDI decimal(10, 2), ");
            sql.AppendLine("[Valor Fact_PAT] bigint, ");
            sql.AppendLine("IVA_PAT bigint, ");
            sql.AppendLine("Confidencial nvarchar(20), ");
            sql.AppendLine("INF_SUJETA_COORD nvarchar(20), ");
            sql.AppendLine("Marca nvarchar(50), ");
            sql.AppendLine("Modelo nvarchar(200), ");
            sql.AppendLine("CVE_UMC nvarchar(30), ");
            sql.AppendLine("Deposito decimal(10, 2), ");
            sql.AppendLine("Prevalidacion nvarchar(30), ");
            sql.AppendLine("TIPO nvarchar(100), ");
            sql.AppendLine("[ESTADO DE LA MERCANCIA] nvarchar(10), ");
            sql.AppendLine("TipoEmpresa nvarchar(20), ");
            sql.AppendLine("IDProveedor nvarchar(20), ");
            sql.AppendLine("Calificacion nvarchar(50), ");
            sql.AppendLine("N_Part nvarchar(50), ");
            sql.AppendLine("Material nvarchar(50), ");
            sql.AppendLine("Proceso nvarchar(100), ");
            sql.AppendLine("Version nvarchar(50), ");
            sql.AppendLine("Cal nvarchar(300), ");
            // Currency is nvarchar(3), so a value longer than three characters makes the insert
            // fail with a truncation error.
            sql.AppendLine("Currency nvarchar(3), ");
            sql.AppendLine("E2_PuntoDEntrada nvarchar(100), ");
            sql.AppendLine("CONSTRAINT PK_scpcPedimentos ");
            sql.AppendLine("PRIMARY KEY CLUSTERED ");
            sql.AppendLine("( ");
            sql.AppendLine("IDPedimentos ASC ");
            sql.AppendLine(")) ");
            return sql.ToString();
        }

        /// <summary>
        /// Función para crear la tabla scpcPedimentosFacturas.
        /// </summary>
        public string CREATE_Tabla_scpcPedimentosFacturas()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("CREATE TABLE scpcPedimentosFacturas ");
            sql.AppendLine("( ");
            sql.AppendLine("IDPedimentosFacturas smallint identity not null, ");
            sql.AppendLine("IDConfiguracion smallint, ");
            sql.AppendLine("NomConfiguracion nvarchar (35), ");
            // NumPedimento, InvoNo and Posicion are stored as plain text, with no constraint that
            // links them to scpcPedimentos or scpcFacturas.
            sql.AppendLine("NumPedimento nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("Fecha date NOT NULL, ");
            sql.AppendLine("InvoNo nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("Posicion nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("SKU nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("Amount decimal(16, 4), ");
            sql.AppendLine("CONSTRAINT PK_scpcPedimentosFacturas ");
            sql.AppendLine("PRIMARY KEY CLUSTERED ");
            sql.AppendLine("( ");
            sql.AppendLine("IDPedimentosFacturas ASC ");
            sql.AppendLine(")) ");

            return sql.ToString();
        }

        /// <summary>
        /// Función para crear la tabla scpcProductos.
        /// </summary>
        public string CREATE_Tabla_scpcProductos()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("CREATE TABLE scpcProductos ");
            sql.AppendLine("( ");
            sql.AppendLine("IDProducto smallint identity not null, ");
            sql.AppendLine("IDConfiguracion smallint, ");
            sql.AppendLine("NomConfiguracion nvarchar (35), ");
            sql.AppendLine("SKU nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("Descripcion nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("NumFraccion nvarchar(MAX), ");
            sql.AppendLine("FraccionPadre nvarchar(MAX), ");
            sql.AppendLine("FraccionHijo nvarchar(MAX), ");
            sql.AppendLine("Unidad nvarchar(MAX), ");
            sql.AppendLine("Quantity decimal(16, 4), ");
            // Amount here is decimal(25, 16), which leaves 9 integer digits and 16 decimals, so
            // 123456789.5 fits but 1000000000 does not.
            sql.AppendLine("Amount decimal(25, 16), ");
            sql.AppendLine("Arancel nvarchar(MAX), ");
            sql.AppendLine("Pais nvarchar(MAX), ");
            sql.AppendLine("CONSTRAINT PK_scpcProductos ");
            sql.AppendLine("PRIMARY KEY CLUSTERED ");
            sql.AppendLine("( ");
            sql.AppendLine("IDProducto ASC ");
            sql.AppendLine(")) ");

            return sql.ToString();
        }

        /// <summary>
        /// Función para crear la tabla scpcAduanas.
        /// </summary>
        public string CREATE_Tabla_scpcAduanas()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("CREATE TABLE scpcAduanas ");
            sql.AppendLine("( ");
            sql.AppendLine("IDAduana smallint identity not null, ");
            sql.AppendLine("IDConfiguracion smallint, ");
            sql.AppendLine("NomConfiguracion nvarchar (35), ");
            sql.AppendLine("Aduana_ref nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("CONSTRAINT PK_scpcAduanas ");
            sql.AppendLine("PRIMARY KEY CLUSTERED ");
            sql.AppendLine("( ");
            sql.AppendLine("IDAduana ASC ");
            sql.AppendLine(")) ");

            return sql.ToString();
        }

        /// <summary>
        /// Función para crear la tabla scpcMovProcesados.
        /// </summary>
        public string CREATE_Tabla_scpcMovProcesados()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("CREATE TABLE scpcMovProcesados ");
            sql.AppendLine("( ");
            sql.AppendLine("IDMovProcesados smallint identity not null, ");
            sql.AppendLine("IDConfiguracion smallint, ");
            sql.AppendLine("NomConfiguracion nvarchar (35), ");
            sql.AppendLine("Fecha date NOT NULL, ");
            sql.AppendLine("Factura nvarchar(MAX) NOT NULL, ");
            sql.AppendLine("[Proveedor] nvarchar(MAX) NOT NULL, ");
            // [No. Parte] needs its brackets for the space and the dot. [Proveedor] and [Units]
            // would work without brackets.
            sql.AppendLine("[No. Parte] nvarchar(MAX), ");
            sql.AppendLine("[Part Description] nvarchar(MAX), ");
            sql.AppendLine("[Units] nvarchar(MAX),");
            sql.AppendLine("Amount decimal(16, 4),");
            // Price here is decimal(17, 6), which allows 11 integer digits, one fewer than Price
            // in scpcDetalleFacturas.
            sql.AppendLine("Price decimal(17, 6), ");
            sql.AppendLine("CONSTRAINT PK_scpcMovProcesados ");
            sql.AppendLine("PRIMARY KEY CLUSTERED ");
            sql.AppendLine("( ");
            sql.AppendLine("IDMovProcesados ASC ");
            sql.AppendLine(")) ");

            return sql.ToString();
        }

        /// <summary>
        /// Función para insertar datos en la tabla scpcUsuarios.
        /// </summary>
        public string INSERT_TABLE_scpcUsuarios()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("INSERT INTO scpcUsuarios ");
            // Only Usuario, _Password, Salt and Activo are listed. IDUsuario comes from the
            // identity, and IDConfiguracion, NomConfiguracion and Foto stay NULL.
            sql.AppendLine("(Usuario, _Password, Salt, Activo) ");
            // The row stores user ADMINISTRADOR with Activo 'S'; every value is a literal in the
            // SQL text, with no parameters.
            sql.AppendLine("VALUES ('ADMINISTRADOR', 0x00,'00000000-0000-0000-0000-000000000000', 'S')");

            return sql.ToString();
        }

        /// <summary>
        /// Función para insertar datos en la tabla scpcPermisos.
        /// </summary>
        public string INSERT_TABLE_scpcPermisos()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("INSERT INTO scpcPermisos ");
            // The seed row stores Permiso 'S', Modulo 'USUARIOS' and Nivel '1'. Each value fits
            // its column, since Permiso is nvarchar(1) and Nivel is nvarchar(2).
            sql.AppendLine("(Permiso, Modulo, Nivel) ");
            sql.AppendLine("VALUES ('S', 'USUARIOS', '1')");

            return sql.ToString();
        }

        /// <summary>
        /// Función para insertar datos en la tabla scpcConfiguracion.
        /// </summary>
        public string INSERT_TABLE_scpcConfiguracion()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("INSERT INTO scpcConfiguracion ");
            // The insert names the columns Pedimentos, Aduanas and Facturas that
            // CREATE_Tabla_scpcConfiguracion creates.
            sql.AppendLine("(Pedimentos, Aduanas, Facturas) ");
            sql.AppendLine("VALUES ('1', '1', '1')");

            return sql.ToString();
        }

        /// <summary>
        /// Función para agregar columnas a la tabla scpcConfiguracion.
        /// </summary>
        static internal string ALTER_Tabla_scpcConfiguracion()
        {
            // Static and internal, so code in the assembly can get the batch without an instance.
            // Both statements go into one string and are sent together through one crearBase call.
            StringBuilder sql = new StringBuilder();
            // AppendLine ends the ALTER with a line break, which keeps the ALTER and the UPDATE as
            // two separate statements in the text.
            sql.AppendLine("ALTER TABLE scpcConfiguracion ADD TecladoNumerico char(1)");
            // The UPDATE has no WHERE clause, so every existing row gets TecladoNumerico 'N'.
            sql.AppendLine("UPDATE scpcConfiguracion SET TecladoNumerico = 'N'");
            
            return sql.ToString();
        }

        /// <summary>
        /// Función para verificar si han agregado tablas nuevas.
        /// </summary>
        public bool ValidarTablasNuevas(string bd)
        {
            try
            {
                // Opens a connection to the database named by bd; an exception from opening, from
                // the ALTER batch or from closing is caught below and turns into false.
                conexion = objFuncsConSQL.doConexionSQL(bd);
                
                objFunc.crearBase(ALTER_Tabla_scpcConfiguracion(), conexion);

                objFuncsConSQL.doCerrarConexionSQL(conexion);
                return true;
            }
            catch (Exception ex)
            {
                // As in crearBaseDatos, the error text is discarded and the connection is closed
                // on this path too.
                string mensajeError = ex.Message;
                if (conexion != null)
                    objFuncsConSQL.doCerrarConexionSQL(conexion);
                return false;
            }
        }
    }
}
