-- Ejemplo para SDKCon: un pedimento (Id 9001) con un documento (Id 9001) de dos proveedores.
-- Se carga en CESA; los proveedores van a COMERCIAL_CONTROL_COMPLETO por su nombre de tres partes.
-- La ruta de la empresa es relativa a la carpeta del SDK (InstallLocation), de ahí a ejemplo/empresa.
DELETE FROM Concepto_Compra_Aduana
DELETE FROM BRAMENEX_Config_Empresa
DELETE FROM Documentos WHERE Id = 9001
DELETE FROM BRAMENEX_Pedimentos WHERE Id = 9001
DELETE FROM BRAMENEX_PedimentosDet WHERE idPedimento = 9001
DELETE FROM BRAMENEX_Facturas WHERE IdDocumento = 9001
DELETE FROM COMERCIAL_CONTROL_COMPLETO.dbo.Proveedores WHERE Codigo IN ('90001', '90002')
go
INSERT INTO Concepto_Compra_Aduana (fla_Codigo, fcp_Activado) VALUES ('21', 1)
INSERT INTO BRAMENEX_Config_Empresa (Empresa_ID, Ruta_Empresa_Comercial, Sin_Pedimento) VALUES (1, '..\..\002_SDKCon\ejemplo\empresa', 0)
INSERT INTO COMERCIAL_CONTROL_COMPLETO.dbo.Proveedores (Codigo, MonedaDefault, Status) VALUES ('90001', '0(MN)', 'A')
INSERT INTO COMERCIAL_CONTROL_COMPLETO.dbo.Proveedores (Codigo, MonedaDefault, Status) VALUES ('90002', '1(Dolar)', 'A')
INSERT INTO Documentos (Id, Codigo, CodigoEmpresaAcotado, Moneda) VALUES (9001, '90001', 'PROV01', 1)
INSERT INTO Documentos (Id, Codigo, CodigoEmpresaAcotado, Moneda) VALUES (9001, '90002', 'PROV02', 2)
INSERT INTO BRAMENEX_Pedimentos (Id, foPed, Numtipcam, valmerc, Observaciones, Cossib, Procesado)
    VALUES (9001, '4001234', 20, 30000, 'Pedimento de ejemplo', '24 47 3601 4001234', 0)
INSERT INTO BRAMENEX_PedimentosDet (Id, idPedimento, FACPROVEE, nCta, setCod, PorcIncremento, CostoAdicional, ValorMercancia, ValorAduana, cso, Fuente, Codart, Almacen, Cantidad, Precio, ValorTotal, idFac, idFol)
    VALUES (9001, 9001, '90001', 1, 'C', 10, 0.5, 250, 260, 0, 9001, 'ART01', '1', 100, 50, 10000, 90001, 1)
INSERT INTO BRAMENEX_PedimentosDet (Id, idPedimento, FACPROVEE, nCta, setCod, PorcIncremento, CostoAdicional, ValorMercancia, ValorAduana, cso, Fuente, Codart, Almacen, Cantidad, Precio, ValorTotal, idFac, idFol)
    VALUES (9001, 9001, '90001', 2, 'C', 10, 0, 250, 260, 0, 9001, 'ART02', '1', 50, 100, 10000, 90001, 2)
INSERT INTO BRAMENEX_PedimentosDet (Id, idPedimento, FACPROVEE, nCta, setCod, PorcIncremento, CostoAdicional, ValorMercancia, ValorAduana, cso, Fuente, Codart, Almacen, Cantidad, Precio, ValorTotal, idFac, idFol)
    VALUES (9001, 9001, '90002', 3, 'C', 0, 1, 15, 16, 0, 9001, 'ART03', '1', 10, 30, 300, 90002, 3)
INSERT INTO BRAMENEX_Facturas (idFac, IdDocumento, Folio) VALUES (90001, 9001, 'A-501')
INSERT INTO BRAMENEX_Facturas (idFac, IdDocumento, Folio) VALUES (90002, 9001, 'B-77')
go
