using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;


namespace SDKCon //clase que contiene las funciones del sdk
{
    /// <summary>
    /// Wrappers that keep state between calls. doAltaMovimientoOrdenCompra adds to the document in
    /// idDocumento, which only doAltaOrdenCompra sets, so the order must be created first.
    /// </summary>
    class clsFuncionesSDKC
    {
        public string patharchivo = "";//path de la base de datos
        public int idCliente = 0;// id del cliente   
        public int idDocumento = 0;// id de la última orden de compra dada de alta
                             //esta clase únicamente se manejan las funciones del SDK

        public bool setAbreEmpresa(String ruta) //Abrir empresa
        {
            int lRespuesta = 0;
            bool resultado = true;

            // The text from rError is discarded; the caller only gets false.
            lRespuesta = SDKC.fAbreEmpresa(ruta);
            if (lRespuesta != 0)//Valida al abrir la empresa, si existe un error lo procesa, en caso de no ser asi mantiene abierta la base
            {
                SDKC.rError(lRespuesta);
                resultado = false;
                return resultado;
            }
            return resultado;
        }

        public bool setNombrePaq(String recibeSNombrePAQ) //Ponerle nombre de PAQ
        {
            int lRespuesta = 0;
            bool resultado = true;

            // Both sessions start with empty user and password and their results are ignored, so a
            // failed login only shows up in later calls.
            SDKC.fInicioSesionSDKCONTPAQi("", "");
            SDKC.fInicioSesionSDK("", "");

            // Either branch sets the name and ends the SDK when that fails, so false means the SDK
            // is no longer running.
            if (recibeSNombrePAQ != "appCom")
            {
                lRespuesta = SDKC.fSetNombrePAQ(recibeSNombrePAQ);
                if (lRespuesta != 0)//si no se pudo asignar el nombre del paq termina el SDK
                {
                    SDKC.fTerminaSDK();
                    resultado = false;
                }
            }
            else//Siempre que el nombre PAQ sea appcom entra en este caso
            {
                lRespuesta = SDKC.fSetNombrePAQ(recibeSNombrePAQ);
                if (lRespuesta != 0)//si no se pudo asignar el nombre del paq termina el SDK
                {
                    SDKC.fTerminaSDK();
                    resultado = false;
                }
            }
            return resultado;
        }

        public bool setCurrentDirectory()//Método para ponerle el directorio actual
        {
            bool error = true;
            // licencia is fixed at 2, so the only case always runs: uninstall key, name "appCom",
            // license 205.
            int licencia = 2;
            String file = "";
            String name = "";
            switch (licencia)
            {
                case 2: file = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\CONTPAQ_I_SDK";
                    name = "appCom";
                    SDKC.lLicencia = Convert.ToByte(205); // declarar licencia de bancos

                    break;
            }

            RegistryKey llaveParaVariableRutaINT = Registry.LocalMachine.OpenSubKey(file); // maneja ruta archivo ejecutable SDK
            object variableRutaINT = llaveParaVariableRutaINT?.GetValue("InstallLocation"); //obtiene
            llaveParaVariableRutaINT?.Close();
            // Returns false before starting any session when the install location is missing.
            if (variableRutaINT == null) return false; //el SDK no está instalado
            // The return value is ignored here, whereas doAbreEmpresaComercial stops when
            // SetCurrentDirectory returns 0.
            SDKC.SetCurrentDirectory(variableRutaINT.ToString());//Pone el directorio actual
            error = setNombrePaq(name); 
            return error;
        }

        public void cierreEmpresa()
        {
            SDKC.fCierraEmpresa();//Cierra la base de datos actual
        }

        public void terminaSDK()
        {
            SDKC.fTerminaSDK();// termina el sdk de comercial
        }

        /// <summary>
        /// Creates an order header and keeps its id in idDocumento for later movements. Returns 0
        /// on success, the SDK code on failure, or -1 when an exception occurs before
        /// fAltaDocumento returns. aFolio is reset to 0 and then gets the folio from
        /// fSiguienteFolio even when the document is not created.
        /// </summary>
        public int doAltaOrdenCompra(String codigoP, String importe, String importeDolares, String tipoCambio, String tipoMoneda,
                 String idConcepto, String conceptoOC, String obsDoc, ref double aFolio)
        {
            // A FormatException from tipoMoneda or tipoCambio also leaves -1.
            int resultado = -1; //-1 si no se llegó a dar de alta el documento
            try
            {
                int lIdDocto = 0;
                StringBuilder serie = new StringBuilder(12); // cadena de tipo string builder que contiene la serie del documento

                aFolio = 0;

                SDKC.tDocumento aDocto; // objeto de tipo tdocumento
                aDocto = new SDKC.tDocumento(); //crea el objeto

                SDKC.fSiguienteFolio(idConcepto, serie, ref aFolio); //busca el folio
                aDocto.aSerie = serie.ToString(); //envia a aDocto y serie
                aDocto.aFolio = aFolio;

                aDocto.aSistemaOrigen = 0;  //Siempre es 0
                aDocto.aAfecta = 0;         //Siempre es 0

                // The folio comes from the sequence of idConcepto, while the document is saved
                // under conceptoOC.
                aDocto.aCodConcepto = conceptoOC; //Coincide con el código del concepto para el tipo de documento lanzado
                aDocto.aCodigoCteProv = codigoP;  //Debe coincidir con el código del cliente/proveedor
                aDocto.aNumMoneda = Convert.ToInt32(tipoMoneda);			//Número que coincide con la moneda utilizada
                aDocto.aTipoCambio = Convert.ToDouble(tipoCambio);  		        //Tipo de cambio del documento

                aDocto.aGasto1 = 0; 						//Gasto asociado al documento
                aDocto.aGasto2 = 0; 						//Gasto2 asociado al documento
                aDocto.aGasto3 = 0; 						//Gasto3 asociado al documento

                resultado = SDKC.fAltaDocumento(ref lIdDocto, ref aDocto); //da de alta el documento
                if (resultado != 0)
                {
                    SDKC.rError(resultado);
                }
                else
                {
                    idDocumento = lIdDocto;
                    resultado = SDKC.fEditarDocumento(); //edita el documento dado de alta
                    if (resultado == 0) resultado = SDKC.fSetDatoDocumento("CIDDOCUMENTO51", obsDoc); // setea el dato del documento
                    if (resultado == 0) resultado = SDKC.fGuardaDocumento();//manda guardar el documento en la base de datos
                    if (resultado != 0)
                    {
                        SDKC.rError(resultado); //si el guardado falla  manda el error
                    }
                    else
                    {
                        resultado = SDKC.fDesbloqueaDocumento();// desbloquea el documento
                        if (resultado != 0)
                        {
                            SDKC.rError(resultado);
                        }
                    }
                }

                return resultado;
            }
            catch (AccessViolationException)
            {
                return resultado;
            }
            catch (System.Exception)
            {
                return resultado;
            }
        }

        /// <summary>
        /// Adds a movement to the document in idDocumento. With caract, the units come from the
        /// characteristic rows instead of the movement, and the loop stops at the first failing
        /// row. Errors go only to rError and are not returned. A non-numeric precioUnitario or
        /// cantidad throws out of this method.
        /// </summary>
        public void doAltaMovimientoOrdenCompra(String codigoProducto, String cantidad, String precioUnitario,
            String IDUM, String codigoAlmacen, String observaciones, String referencia, Boolean caract, DataTable caracteristicas)
        {
            int resultado = 0;
            int idMovimiento = 0;
            int idMovimiento2 = 0;
            //Crear estructura tMovimiento
            SDKC.tMovimiento movimiento; //se crea la variable para guardar la información del movimiento
            movimiento = new SDKC.tMovimiento();
            // One structure is reused for every row; each pass overwrites its units and value.
            SDKC.tCaracteristicas Caracteristica; //se crea la variable para guardar la información de las características
            Caracteristica = new SDKC.tCaracteristicas();

            //Llena los campos del movimientos
            movimiento.aCodProdSer = codigoProducto; //Campo obligatorio
            movimiento.aPrecio = Convert.ToDouble(precioUnitario);    //Campo obligatorio
            movimiento.aCodAlmacen = codigoAlmacen;    //Opcional
            movimiento.aReferencia = referencia;
            if (!caract)
            {
                movimiento.aUnidades = Convert.ToDouble(cantidad); //Campo obligatorio

            }

            resultado = SDKC.fAltaMovimiento(idDocumento, ref idMovimiento, ref movimiento);//se utiliza este método para guardar la información con la que se ha ido llenando la estructura

            if (resultado != 0)
            {
                SDKC.rError(resultado);
            }
            else
            {
                if (caract)
                {
                    foreach (DataRow item in caracteristicas.Rows) //Este for da de alta las características de cada renglón
                    {
                        // Column 0 holds the characteristic value and column 1 the units, e.g. a
                        // row ("Rojo", "5") adds 5 units of "Rojo".
                        Caracteristica.aUnidades = Convert.ToDouble(item[1].ToString());
                        Caracteristica.aValorCaracteristica1 = (item[0].ToString());
                        resultado = SDKC.fAltaMovimientoCaracteristicas(idMovimiento, ref idMovimiento2, ref Caracteristica);
                        if (resultado != 0) break;
                    }
                }
                

                if (resultado != 0)
                {
                    SDKC.rError(resultado);
                }
                else
                {
                    resultado = SDKC.fEditarMovimiento();
                    if (resultado == 0) resultado = SDKC.fSetDatoMovimiento("COBSERVACIONES1", observaciones);
                    if (resultado == 0) resultado = SDKC.fSetDatoMovimiento("CIDUNIDADMEDBASE", IDUM);
                    if (resultado == 0) resultado = SDKC.fGuardaMovimiento();
                    if (resultado != 0)
                    {
                        SDKC.rError(resultado);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the stock of producto in almacen at fecha. On an SDK error it returns whatever
        /// existenciaString holds, 0 unless the call set it. Year, month and day are sent as
        /// separate unpadded strings, so month 3 goes as "3", not "03".
        /// </summary>
        public double getExistencia(String producto, String almacen, DateTime fecha, Boolean caract = false, String caracteristica1 = "", String caracteristica2 = "", String caracteristica3 = "") //Método para obtener la existencia del producto en el almacén determinado
        {
            int resultado = 0; //Variable que identifica si hay error o no
            double existenciaString = 0; //Variable en la que se va a guardar la existencia
            if (caract == true)
            {
                resultado = SDKC.fRegresaExistenciaCaracteristicas(producto, almacen, fecha.Year.ToString(), fecha.Month.ToString(), fecha.Day.ToString(), caracteristica1, caracteristica2, caracteristica3, ref existenciaString); //Se envía la fecha a la que se desea la existencia
            }
            else
            {
                resultado = SDKC.fRegresaExistencia(producto, almacen, fecha.Year.ToString(), fecha.Month.ToString(), fecha.Day.ToString(), ref existenciaString); //Se envía la fecha a la que se desea la existencia
            }
            if (resultado != 0)
            {
                SDKC.rError(resultado); //Función que reconoce el tipo de error
            }

            return existenciaString;
        }

    }
}
