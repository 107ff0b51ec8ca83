-- Base de datos del sistema comercial que SDKCon une por nombre (COMERCIAL_CONTROL_COMPLETO.dbo.*).
CREATE TABLE Proveedores (
    Codigo varchar(30) NOT NULL PRIMARY KEY,
    MonedaDefault varchar(30),
    Status varchar(1)
)
GO
CREATE TABLE MovtosInv (
    Numero int,
    Cancelado int
)
GO
