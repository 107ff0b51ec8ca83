-- Base de datos de CosteoDePedimentos: las tablas y columnas que lee y escribe el SQL de
-- frmPedimentos, frmFacturas, frmProductos, frmUsuarios, frmMenuPrincipal, clsGenerarCosteo y
-- MSSQLdoObtenerFormatoFecha, con los renglones que se necesitan para empezar.
-- Las tablas scpc* las crea el propio programa (clsCrearActualizarBD) y no van aquí.

CREATE TABLE parametrossql (
    Parametro nvarchar(100) NOT NULL PRIMARY KEY,
    Data nvarchar(100) NULL
)
GO

CREATE TABLE Aduanas (
    cveAduana int NOT NULL PRIMARY KEY,
    Ciudad nvarchar(100) NOT NULL
)
GO

CREATE TABLE Proveedor (
    idProveedor int NOT NULL PRIMARY KEY,
    codigo nvarchar(30) NULL,
    nombre nvarchar(255) NULL
)
GO

-- Facturas capturadas (frmFacturas); frmPedimentos las lista y las asigna.
CREATE TABLE FacturaTemporal (
    IdDocumento int NOT NULL PRIMARY KEY,
    Serie nvarchar(20) NULL,
    Folio int NOT NULL,
    Proveedor nvarchar(255) NULL,
    Fecha datetime NULL
)
GO

-- Un renglón con IdMovimientoRel = 0 por factura la liga a su proveedor (IdCliente) y marca si
-- está disponible (IdPedimento < 0); los demás son sus movimientos.
CREATE TABLE MovimientosDocumento (
    idDocumentoDetalle int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IdDocumento int NOT NULL,
    IdCliente int NULL,
    IdPedimento int NULL,
    IdMovimientoRel int NULL,
    IdOrg int NULL,
    Folio nvarchar(30) NULL,
    documento nvarchar(50) NULL,
    dateStamp datetime NULL,
    Value int NULL,
    Value1 nvarchar(50) NULL,
    Value2 int NULL,
    Value3 float NULL,
    Value4 nvarchar(100) NULL,
    Value5 nvarchar(100) NULL,
    Valor1 float NULL,
    Valor2 float NULL,
    Valor3 nvarchar(50) NULL,
    Valor5 float NULL,
    Valor6 float NULL,
    Costo float NULL
)
GO

CREATE TABLE Pedimento (
    idPedimento int NOT NULL PRIMARY KEY,
    NPedimento nvarchar(20) NOT NULL,
    FechaPedimento datetime NULL,
    TipoCambio float NULL,
    DTA float NULL,
    PRV float NULL,
    IGI float NULL,
    IEPS float NULL,
    IVA float NULL,
    Shipper float NULL,
    Honorarios float NULL,
    Maniobras float NULL,
    FechaCaptura datetime NULL,
    IdUsuario int NULL,
    Observaciones nvarchar(MAX) NULL,
    Procesado bit NOT NULL DEFAULT 0,
    Confirmado bit NULL,
    Ns nvarchar(50) NULL,
    Val_Mon float NULL,
    Costeo bit NULL
)
GO

CREATE TABLE PedimentoXOC (
    idPedimento int NOT NULL,
    idDocumento int NOT NULL,
    Procesado bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE PedimentoDocumendoDetalle (
    IdPedimentoDocumentoDetalle int NOT NULL PRIMARY KEY,
    IdPedimento int NOT NULL,
    IdDocumento int NULL,
    IdDocumentoDetalle int NULL,
    Valor1 float NULL,
    Valor float NULL,
    Valor2 float NULL,
    Valor3 nvarchar(50) NULL,
    Aduana float NULL
)
GO

CREATE TABLE MovimientoDCosto (
    idMovimiento int NOT NULL,
    TipoMov int NULL,
    idProceso int NULL,
    DesFactor float NULL,
    Peso float NULL,
    Unidad1 nvarchar(20) NULL,
    CantUMP float NULL,
    costFab float NULL,
    costo float NULL,
    costRep float NULL,
    val_Aduana float NULL,
    valor1 float NULL
)
GO

CREATE TABLE Productos (
    IdProducto int NOT NULL PRIMARY KEY,
    Codigo nvarchar(30) NULL,
    NomProducto nvarchar(255) NULL,
    producto nvarchar(50) NULL,
    cvedms nvarchar(20) NULL,
    clase3 nvarchar(50) NULL,
    IdBaja int NOT NULL DEFAULT 0,
    Origen nvarchar(100) NULL,
    Peso float NULL,
    PieXCaj float NULL,
    IVA float NULL,
    IEPS float NULL,
    DTA float NULL,
    IGI float NULL
)
GO

CREATE TABLE [Org] (
    Id int NOT NULL PRIMARY KEY,
    Nombre nvarchar(255) NULL
)
GO

CREATE TABLE Unidades (
    Unidad nvarchar(20) NOT NULL PRIMARY KEY,
    Decimales int NULL
)
GO

CREATE TABLE NumeroParte (
    IdProducto int NOT NULL,
    NumeroParte nvarchar(50) NOT NULL,
    ClavePedimentoDTA nvarchar(20) NULL,
    ClavePedimentoIGI nvarchar(20) NULL
)
GO

CREATE TABLE PedimentoXNP (
    idPedimento int NOT NULL,
    numeroParte nvarchar(50) NOT NULL,
    fraccionArancelaria nvarchar(20) NULL,
    FraccionArancelariaIGI nvarchar(20) NULL,
    UMComercializacionIGI nvarchar(20) NULL,
    Arancel float NULL,
    AdValorem float NULL,
    TasaADV float NULL,
    DIGI float NULL,
    ISAN float NULL,
    Super float NULL,
    CuotaIvaIeps float NULL
)
GO

CREATE TABLE tblUsuario (
    idUsuario int NOT NULL PRIMARY KEY,
    nUsuario nvarchar(100) NULL,
    nombre nvarchar(100) NULL,
    pwd nvarchar(50) NULL,
    idPermisos int NULL
)
GO

CREATE TABLE tblPermisos (
    idPermisos int NOT NULL PRIMARY KEY,
    idUsuario int NULL,
    permisos nvarchar(100) NULL
)
GO

-- clsGenerarCosteo (reportes ocultos).
CREATE TABLE Pedimentos (
    idPedimentos int NOT NULL PRIMARY KEY,
    aduana int NULL,
    numero nvarchar(20) NULL,
    fechaPedimento datetime NULL,
    tipoDeCambio float NULL,
    tipoDeCambioVenta float NULL,
    tipoDeCambioCosto float NULL,
    DTA float NULL,
    PRV float NULL,
    IGI float NULL,
    IEPS float NULL,
    IVA float NULL,
    flete float NULL,
    proveedorFlete nvarchar(255) NULL,
    shipper float NULL,
    honorarios float NULL,
    maniobras float NULL,
    esSimulacion bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE DetalleCosteo (
    idPedimento int NOT NULL,
    cuenta int NULL,
    MontoCaja float NULL,
    DTA float NULL,
    PRV float NULL,
    IGI float NULL,
    IEPS float NULL,
    IVA float NULL,
    FletePorCaja float NULL,
    ShipperPorCaja float NULL,
    HonorariosPorCaja float NULL,
    ManiobrasPorCaja float NULL,
    MontoPorCaja float NULL,
    costoTotalMN float NULL,
    FacturaOBRELIN int NULL
)
GO

-- 'Mes/Dia/Año': MSSQLdoObtenerFormatoFecha lo convierte en "MM/dd/yyyy", el orden de fechas del
-- inicio de sesión del servidor (mdy en stubs/SqlServer/servidor.ini).
INSERT INTO parametrossql (Parametro, Data) VALUES (N'Formato de Fecha', N'Mes/Dia/Año')
GO

INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (70, N'Ciudad Juárez')
INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (160, N'Manzanillo')
INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (170, N'Matamoros')
INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (200, N'México')
INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (230, N'Nogales')
INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (240, N'Nuevo Laredo')
INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (270, N'Piedras Negras')
INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (400, N'Tijuana')
INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (430, N'Veracruz')
INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (470, N'Aeropuerto Internacional de la Ciudad de México')
INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (480, N'Guadalajara')
INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (510, N'Lázaro Cárdenas')
INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (520, N'Monterrey')
INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (800, N'Colombia')
INSERT INTO Aduanas (cveAduana, Ciudad) VALUES (810, N'Altamira')
GO

INSERT INTO Proveedor (idProveedor, codigo, nombre) VALUES (1, N'PROV001', N'Aceros del Norte, S.A. de C.V.')
INSERT INTO Proveedor (idProveedor, codigo, nombre) VALUES (2, N'PROV002', N'Textiles Pacífico Import')
INSERT INTO Proveedor (idProveedor, codigo, nombre) VALUES (3, N'PROV003', N'Global Parts Supply Inc.')
GO

INSERT INTO Productos (IdProducto, Codigo, NomProducto, producto, IdBaja) VALUES (1, N'TUB-001', N'Tubo de acero 2 pulgadas', N'TUB-001', 0)
INSERT INTO Productos (IdProducto, Codigo, NomProducto, producto, IdBaja) VALUES (2, N'TEL-010', N'Tela de algodón', N'TEL-010', 0)
INSERT INTO Productos (IdProducto, Codigo, NomProducto, producto, IdBaja) VALUES (3, N'TOR-100', N'Tornillo hexagonal', N'TOR-100', 0)
GO
