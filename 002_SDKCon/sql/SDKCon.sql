-- Base de datos de la empresa que lee y actualiza SDKCon (frmSDKCon).
CREATE TABLE Concepto_Compra_Aduana (
    fla_Codigo varchar(30) NOT NULL,
    fcp_Activado int NOT NULL
)
GO
CREATE TABLE BRAMENEX_Config_Empresa (
    Empresa_ID int NOT NULL,
    Ruta_Empresa_Comercial varchar(260) NOT NULL,
    Sin_Pedimento int NOT NULL
)
GO
CREATE TABLE Documentos (
    Id int NOT NULL,
    Codigo varchar(30) NOT NULL,
    CodigoEmpresaAcotado varchar(30) NOT NULL,
    Moneda int NOT NULL
)
GO
CREATE TABLE BRAMENEX_Pedimentos (
    Id int NOT NULL PRIMARY KEY,
    foPed varchar(30),
    Numtipcam float,
    valmerc float,
    Observaciones varchar(250),
    Cossib varchar(30),
    Procesado int NOT NULL DEFAULT 0
)
GO
CREATE TABLE BRAMENEX_PedimentosDet (
    Id int NOT NULL,
    idPedimento int NOT NULL,
    FACPROVEE varchar(30) NOT NULL,
    nCta int NOT NULL,
    setCod varchar(1),
    PorcIncremento float NOT NULL DEFAULT 0,
    CostoAdicional float NOT NULL DEFAULT 0,
    ValorMercancia float NOT NULL DEFAULT 0,
    ValorAduana float NOT NULL DEFAULT 0,
    OPEOFER int,
    opecanoc int,
    cso int NOT NULL DEFAULT 0,
    Fuente int,
    Codart varchar(30),
    Almacen varchar(30),
    Cantidad float,
    Precio float,
    ValorTotal float,
    idFac int,
    idFol int,
    Cantidad_Procesada float,
    Cuenta_Comercial int
)
GO
CREATE TABLE BRAMENEX_Facturas (
    idFac int,
    IdDocumento int,
    IdCompra int,
    Folio varchar(30),
    Cantidad_Procesada float
)
GO
