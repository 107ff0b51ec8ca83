using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;


namespace SDKCon
{
    /// <summary>
    /// Holds the serie, folio and id of the last document attempted by crearDocumento, as text, so
    /// callers can read them after the call.
    /// </summary>
    class clsComercial //atributos 
    {
        public String folioCompra = "";
        public String serieCompra = "";
        public String IDCompra = "";
        public String importeCompra = "";


        /// <summary>
        /// Sets the license, points the current directory at the SDK install folder found in the
        /// registry, starts both sessions, sets the PAQ name and opens the company at rutaEmpresa.
        /// Returns "" on success, otherwise the error text. Any failure after the directory step
        /// closes the SDK through cerrarConexionSDK before returning, so the caller has nothing to
        /// clean up.
        /// </summary>
        public String doAbreEmpresaComercial(String rutaEmpresa, String usuarioCont, String contrasenaCont, String usuarioCom, string contrasenaCom) { //Regresa la cadena con el error exacto de la operación y en caso de que no haya ningún error regresa una cadena vacía
            int respuesta = 0;
            int lic = 205; //Licencia de bancos 

            // Convert.ToByte throws OverflowException above 255; 205 fits.
            SDKC.lLicencia = Convert.ToByte(lic);
            // If the uninstall key or its InstallLocation value is missing, the null-conditional
            // calls leave variableRutaINT null and nothing throws.
            RegistryKey llaveParaVariableRutaINT = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\CONTPAQ_I_SDK");
            object variableRutaINT = llaveParaVariableRutaINT?.GetValue("InstallLocation");
            llaveParaVariableRutaINT?.Close();
            // Here success is a nonzero return from SetCurrentDirectory, while every SDK call
            // after it returns 0 on success. A missing registry value is forced to 0 so it reaches
            // the "not installed" message.
            respuesta = variableRutaINT == null ? 0 : SDKC.SetCurrentDirectory(variableRutaINT.ToString());

            if (respuesta != 0)
            {
                // Each call runs only when the one before returned 0, so respuesta ends up holding
                // the first failing code.
                respuesta = SDKC.fInicioSesionSDKCONTPAQi(usuarioCont, contrasenaCont);
                if (respuesta == 0) respuesta = SDKC.fInicioSesionSDK(usuarioCom, contrasenaCom);

                if (respuesta == 0) respuesta = SDKC.fSetNombrePAQ("appCom");
                if (respuesta == 0)
                {
                    //Abre Empresa
                    respuesta = SDKC.fAbreEmpresa(rutaEmpresa);
                    if (respuesta != 0) //Hubo error al abrir empresa
                    {
                        // Sessions were already started, so both close calls run here even though
                        // the company did not open.
                        cerrarConexionSDK();

                        return SDKC.rError(respuesta);
                    }
                }
                else //Hubo error al iniciar sesión o al SetearNombrepaq
                {
                    cerrarConexionSDK();

                    return SDKC.rError(respuesta);
                }
            }
            else //Error físico de seteado de directorio actual o no existe la llave del SDK
            {
                // No session was started on this path, so nothing is closed.
                return "CONTPAQ I no se encuentra instalado de manera correcta";
            }
            return "";
        }

        /// <summary>
        /// Creates the document header with the next folio of conceptoDoc, then reopens it to write
        /// obsDoc, saves and unlocks it. idDoc is written only when every step returns 0; on any
        /// error it keeps the caller's value.
        /// </summary>
        public String crearDocumento(String conceptoDoc, String codCteProv, int numMoneda,
                   double tipoCambio, String obsDoc, string fecha, ref int idDoc) //Regresa la cadena con el error exacto de la operación y en caso de que no haya ningún error regresa una cadena vacía
        {
            int idNuevoDocumento = 0;
            int resultado;
            double folio = 0;
            // Initial capacity of 12 characters handed to fSiguienteFolio to receive the serie.
            StringBuilder serie = new StringBuilder(12);

            SDKC.tDocumento infoDoc; //se crea la variable donde se guardará la información del documento

            infoDoc = new SDKC.tDocumento();

            infoDoc.aFecha = fecha;

            infoDoc.aSistemaOrigen = 0;
            infoDoc.aCodConcepto = conceptoDoc; //Debe coincidir con alguno de los códigos de la tabla de conceptos

            infoDoc.aTipoCambio = tipoCambio;   //se guarda el tipo de cambio
            infoDoc.aNumMoneda = numMoneda;     //se guarda la moneda
            infoDoc.aImporte = 0;//se guarda el importe en la moneda seleccionada
            infoDoc.aCodigoCteProv = codCteProv; //se guarda el código de proveedor

            resultado = SDKC.fSiguienteFolio(conceptoDoc, serie, ref folio);//este método recibe como parametro de entrada el código de concepto
                                                                            //y devuelve la serie y el folio del siguiente documento
            infoDoc.aSerie = serie.ToString();
            infoDoc.aFolio = folio;

            if (resultado == 0) resultado = SDKC.fAltaDocumento(ref idNuevoDocumento, ref infoDoc);//se utiliza este método para guardar la información con la que se ha ido llenando la estructura

            // Written before the error check, so after a failure these hold the folio and serie
            // that were returned, and the id fAltaDocumento set, or 0 if it did not run.
            folioCompra = folio.ToString();
            serieCompra = serie.ToString();
            IDCompra = idNuevoDocumento.ToString();

            if (resultado != 0)
            {
                return SDKC.rError(resultado);
            }
            else
            {
                // Edit, set and save are chained on 0; the document is unlocked only after a
                // successful save.
                resultado = SDKC.fEditarDocumento();
                if (resultado == 0) resultado = SDKC.fSetDatoDocumento("CIDDOCUMENTO51", obsDoc);
                if (resultado == 0) resultado = SDKC.fGuardaDocumento();//Este metodo guarda los datos del documento
                if (resultado != 0)
                {
                    return SDKC.rError(resultado);
                }
                else
                {
                    resultado = SDKC.fDesbloqueaDocumento();
                    if (resultado != 0)
                    {
                        return SDKC.rError(resultado);
                    }
                    else
                    {
                        idDoc = idNuevoDocumento;
                        return "";
                    }
                }
            }
        }

        //Método para agregar movimientos a un Documento
        public String agregarMovimiento(int Consecutivo, int idDoc, String codigoProd, string codAlmacen,
            double unidades, double precio, double tipoCambio, String aduana, string pedimento, string fechaPed, ref int idMov, Boolean sinPedimento) { //Regresa la cadena con el error exacto de la operación y en caso de que no haya ningún error regresa una cadena vacía
            // Adds one movement to document idDoc. With sinPedimento the units go on the movement
            // and aduana, tipo de cambio and fecha are written as observation text. Otherwise the
            // movement carries no units and a series/capas record with the pedimento supplies
            // them. idMov is written only on the pedimento path.
            int resultado = 0, idMovimiento = 0;
            String auxiliar = "";
            StringBuilder error = null;
            SDKC.tMovimiento movimiento; //se crea la variable para guardar la información del movimiento
            movimiento = new SDKC.tMovimiento();
            // Consecutivo is zero-based and positions step by 100: 0 gives 100, 1 gives 200, 2
            // gives 300.
            movimiento.aConsecutivo = ((Consecutivo + 1) * 100);
            auxiliar = codigoProd;
            // Pads to 30 characters and appends a NUL, so "A1" becomes "A1", 28 spaces and '\0',
            // 31 characters. A longer code is not cut; only the NUL is added.
            fRellenaConBlancos(ref auxiliar, 30);
            movimiento.aCodProdSer = auxiliar; //Campo obligatorio

            //el codigo del almacen se rellena con blancos para el guardado del movimiento
            auxiliar = codAlmacen;
            fRellenaConBlancos(ref auxiliar, 30);
            movimiento.aCodAlmacen = auxiliar;

            //Llena los campos del movimientos
            movimiento.aPrecio = precio;    //Campo obligatorio

            // On the pedimento path units are left unset here and come from the series/capas
            // record below.
            if (sinPedimento)
            {
                movimiento.aUnidades = unidades; //Campo obligatorio
            }

            resultado = SDKC.fAltaMovimiento(idDoc, ref idMovimiento, ref movimiento); //se utiliza este método para guardar la información 
                                                                                       //con la que se ha ido llenando la estructura

            if (!sinPedimento)
            {
                if (resultado != 0)
                {
                    return SDKC.rError(resultado);
                }
                else
                {
                    idMov = idMovimiento;
                    SDKC.tSeriesCapas datospedimento;
                    //Dar de alta las series o capas
                    datospedimento = new SDKC.tSeriesCapas();
                    datospedimento.aUnidades = unidades;
                    datospedimento.aPedimento = pedimento;
                    datospedimento.aAgencia = aduana;
                    datospedimento.aTipoCambio = tipoCambio;
                    datospedimento.aFechaPedimento = fechaPed;

                    resultado = SDKC.fAltaMovimientoSeriesCapas(idMovimiento, ref datospedimento);
                    if (resultado != 0)
                    {
                        return SDKC.rError(resultado);
                    }
                    // These codes are not checked in this branch; they fall through to the common
                    // check at the end.
                    resultado = SDKC.fEditarMovimiento();
                    if (resultado == 0) resultado = SDKC.fSetDatoMovimiento("CNUMERODEPEDIMENTO6", pedimento);
                    if (resultado == 0) resultado = SDKC.fGuardaMovimiento();
                }
            }
            else
            {
                if (resultado != 0)
                {
                    error = SDKC.rErrorRetornar(resultado);
                }
                else
                {

                    resultado = SDKC.fEditarMovimiento();
                    StringBuilder sb = new StringBuilder();
                    // Labels and values are joined without a separator: aduana "240" gives
                    // "Aduana240", and tipoCambio 17.5 gives "Tipo de Cambio17.5" under a culture
                    // that uses a period.
                    sb.AppendLine("Aduana" + aduana);
                    sb.AppendLine(String.Format("Tipo de Cambio{0}", tipoCambio));
                    sb.AppendLine("Fecha que entro "+fechaPed);

                    if (resultado == 0) resultado = SDKC.fSetDatoMovimiento("COBSERVACIONES1", sb.ToString());


                    // ToString uses the current culture, so the decimal separator follows the
                    // machine settings.
                    if (resultado == 0) resultado = SDKC.fSetDatoMovimiento("COBSERVANALITICA", unidades.ToString());
                    if (resultado == 0) resultado = SDKC.fGuardaMovimiento();
                    if (resultado != 0)
                    {
                        error = SDKC.rErrorRetornar(resultado);
                    }

                }
            }
            // Both paths end here, and any nonzero code still in resultado is turned into its
            // message.
            if (resultado != 0)
            {
                return SDKC.rError(resultado);
            }

            return "";
        }

        //Metodo para saldar un documento 
        public String SALDAR_Compra(Double importe, //Regresa la cadena con el error exacto de la operación y en caso de que no haya ningún error regresa una cadena vacía
         int IDMoneda, String fecha, String serieCompra, double folioCompra,
             String conceptoCompra, System.String codigoCliente, Double tipoCambio)
        {
            // Creates a RECIBO cargo/abono document for importe, then settles the purchase given
            // by conceptoCompra, serieCompra and folioCompra against it. Returns "" on success, or
            // the SDK error text or exception message. These serieCompra and folioCompra
            // parameters hide the fields of the same name.
            String error = "";
            try
            {
                SDKC.RegLLaveDoc documentoAbono;
                SDKC.RegLLaveDoc documentoCargo;
                documentoAbono = new SDKC.RegLLaveDoc();
                documentoCargo = new SDKC.RegLLaveDoc();


                int resultado = 0;
                String conceptoDocCargo = "RECIBO"; //Debe coincidir con alguno de los códigos de la tabla de conceptos
                StringBuilder serieDocCargo = new StringBuilder(12);
                Double folioDocCargo = 0;
                SDKC.tDocumento infoDocCargo = new SDKC.tDocumento(); //se crea la variable donde se guardará la información del documento
                // When no folio is obtained, no document is created and its error is returned.
                resultado = SDKC.fSiguienteFolio(conceptoDocCargo, serieDocCargo, ref folioDocCargo);

                if (resultado == 0)
                {
                    //Recibo

                    infoDocCargo.aFolio = folioDocCargo;
                    infoDocCargo.aFecha = fecha;
                    infoDocCargo.aImporte = importe;
                    infoDocCargo.aNumMoneda = IDMoneda;
                    infoDocCargo.aTipoCambio = tipoCambio;
                    infoDocCargo.aDescuentoDoc1 = 0;
                    infoDocCargo.aDescuentoDoc2 = 0;
                    infoDocCargo.aSistemaOrigen = 0;
                    // The recibo is created with aAfecta 1, while doAltaOrdenCompra uses 0.
                    infoDocCargo.aAfecta = 1;

                    //RECIBO DE ABONO POR COMPRA
                    infoDocCargo.aCodConcepto = conceptoDocCargo;             //Coincide con alguno en tabla concepto
                    infoDocCargo.aCodigoCteProv = codigoCliente;                          //Debe de coincidir con el código asignado en tabla

                    infoDocCargo.aSerie = serieDocCargo.ToString();

                    // The recibo key is copied from the header before fAltaDocumentoCargoAbono,
                    // from the requested concept, serie and folio.
                    documentoCargo.aCodConcepto = infoDocCargo.aCodConcepto; //Concepto en el que se grabó el documento
                    documentoCargo.aSerie = infoDocCargo.aSerie;             //Serie en la que se grabó el documento
                    documentoCargo.aFolio = infoDocCargo.aFolio;             //Folio en el que se grabó el documento
                    resultado = SDKC.fAltaDocumentoCargoAbono(ref infoDocCargo); //se utiliza este método para guardar la información 
                                                                                 //con la que se ha ido llenando la estructura
                    if (resultado == 0)
                    {
                        //Saldar Compra y Recibo
                        documentoAbono.aCodConcepto = conceptoCompra.Trim();          //Coincide con alguno en tabla concepto
                        documentoAbono.aSerie = serieCompra;            //Debe de coincidir con el código asignado en tabla
                        documentoAbono.aFolio = folioCompra;

                        // If settling fails, the recibo created above stays in place and only the
                        // error text is returned.
                        resultado = SDKC.fSaldarDocumento(ref documentoAbono, ref documentoCargo, importe, IDMoneda, fecha);
                        if (resultado != 0) //Hubo un error al saldar los documentos
                        {
                            error = SDKC.rError(resultado);
                        }
                    }
                    else
                    {
                        error = SDKC.rError(resultado);
                    }
                }
                else
                {
                    error = SDKC.rError(resultado);
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }


            return error;
        }

        //Rellena la cadena con blancos hasta el tamaño indicado y le agrega el caracter nulo al final
        public void fRellenaConBlancos(ref string aCadena, int aTamanio)
        {
            // A null aCadena throws NullReferenceException. The result is max(length, aTamanio) +
            // 1 characters.
            aCadena = aCadena.PadRight(aTamanio) + System.Convert.ToString('\0');
        }


        public void cerrarConexionSDK() //este método cierra las conexion con el SDK
        {
            // The company is closed before the SDK ends. Callers also run this when no company was
            // opened.
            SDKC.fCierraEmpresa();
            SDKC.fTerminaSDK();
        }
    }
}
