/*
 * Declares the native calls the programs make into the SDK library and into Windows for the
 * current directory and the registry, plus the structs passed to them. The SDK calls return an int
 * code, and rError turns a nonzero code into the library's message text through fError. Data comes
 * back either through ref arguments or through a StringBuilder the library writes into, whose size
 * the caller passes next to it. The struct layouts must match the native ones field by field,
 * because the structs are passed by reference as raw memory.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SDKCon
{
    // Enlace con la biblioteca nativa del SDK del sistema comercial (MGWServicios), KERNEL32 y advapi32.
    // Solo los miembros que usan clsComercial, clsFuncionesSDKC, fSDKC y, en CosteoDePedimentos, clsFuncionesAdminPaq.
    class SDKC
    {
        /// <summary>
        /// P/Invoke loads this library on the first call to any import that names it, so a missing
        /// library shows up then as DllNotFoundException, not at startup.
        /// </summary>
        const string DLL = "MGWServicios";

        public static byte lLicencia;

        /// <summary>
        /// Sequential layout keeps the declaration order, and Ansi makes each ByValTStr an inline
        /// array of one-byte characters. Moving, adding or resizing a field shifts every later
        /// offset, and the native side then reads the wrong data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct tDocumento
        {
            public double aFolio;
            public int aNumMoneda;
            public double aTipoCambio;
            public double aImporte;
            public double aDescuentoDoc1;
            public double aDescuentoDoc2;
            public int aSistemaOrigen;
            /// <summary>
            /// ByValTStr reserves SizeConst characters including the terminator, so this field
            /// carries at most 30 characters and longer text is cut off.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)] public string aCodConcepto;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)] public string aSerie;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)] public string aFecha;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)] public string aCodigoCteProv;
            public int aAfecta;
            public double aGasto1;
            public double aGasto2;
            public double aGasto3;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct tMovimiento
        {
            public int aConsecutivo;
            public double aUnidades;
            public double aPrecio;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)] public string aCodProdSer;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)] public string aCodAlmacen;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)] public string aReferencia;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct tCaracteristicas
        {
            public double aUnidades;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)] public string aValorCaracteristica1;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct tSeriesCapas
        {
            public double aUnidades;
            public double aTipoCambio;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)] public string aPedimento;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)] public string aAgencia;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)] public string aFechaPedimento;
        }

        /// <summary>
        /// Holds the same three values as tDocumento's aCodConcepto, aSerie and aFolio, but in
        /// another order, so one struct cannot stand in for the other.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct RegLLaveDoc
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)] public string aCodConcepto;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)] public string aSerie;
            public double aFolio;
        }

        /// <summary>
        /// Returns nonzero on success and 0 on failure; the path goes as an ANSI string, the
        /// default for DllImport.
        /// </summary>
        [DllImport("KERNEL32")] public static extern int SetCurrentDirectory(string pPtrDirActual);

        /// <summary>
        /// Returns 0 on success; the handle written to hkResult is then open and has to be released
        /// with RegCloseKey. UIntPtr lets the predefined root keys, whose values have the high bit
        /// set, be passed unchanged.
        /// </summary>
        [DllImport("advapi32", CharSet = CharSet.Ansi)] public static extern int RegOpenKeyEx(UIntPtr hKey, string subKey, int ulOptions, int samDesired, out UIntPtr hkResult);
        /// <summary>
        /// lpcbData goes in as the buffer size in bytes and comes back as the number of bytes
        /// written, so the StringBuilder capacity must cover that size.
        /// </summary>
        [DllImport("advapi32", CharSet = CharSet.Ansi)] public static extern int RegQueryValueEx(UIntPtr hKey, string lpValueName, int lpReserved, out uint lpType, StringBuilder lpData, ref uint lpcbData);
        [DllImport("advapi32")] public static extern int RegCloseKey(UIntPtr hKey);

        [DllImport(DLL)] public static extern int fInicializaSDK();
        [DllImport(DLL)] public static extern int fSetNombrePAQ(string aNombrePAQ);
        [DllImport(DLL)] public static extern int fInicioSesionSDK(string aUsuario, string aContrasenia);
        [DllImport(DLL)] public static extern int fInicioSesionSDKCONTPAQi(string aUsuario, string aContrasenia);
        [DllImport(DLL)] public static extern void fTerminaSDK();
        [DllImport(DLL)] public static extern int fAbreEmpresa(string aDirectorioEmpresa);
        [DllImport(DLL)] public static extern void fCierraEmpresa();
        [DllImport(DLL)] public static extern void fError(int aNumError, StringBuilder aMensaje, int aLen);

        /// <summary>
        /// aSerie and aFolio are passed by reference so the library can write into them.
        /// </summary>
        [DllImport(DLL)] public static extern int fSiguienteFolio(string aCodigoConcepto, StringBuilder aSerie, ref double aFolio);
        [DllImport(DLL)] public static extern int fAltaDocumento(ref int aIdDocumento, ref tDocumento aDocumento);
        [DllImport(DLL)] public static extern int fAltaDocumentoCargoAbono(ref tDocumento aDocumento);
        [DllImport(DLL)] public static extern int fEditarDocumento();
        [DllImport(DLL)] public static extern int fSetDatoDocumento(string aCampo, string aValor);
        [DllImport(DLL)] public static extern int fGuardaDocumento();
        [DllImport(DLL)] public static extern int fDesbloqueaDocumento();
        [DllImport(DLL)] public static extern int fSaldarDocumento(ref RegLLaveDoc aDoctoaPagar, ref RegLLaveDoc aDoctoPago, double aImporte, int aIdMoneda, string aFecha);

        /// <summary>
        /// Takes a document id by value and writes the new movement's id through aIdMovimiento; the
        /// SeriesCapas and Caracteristicas calls below take a movement id by value.
        /// </summary>
        [DllImport(DLL)] public static extern int fAltaMovimiento(int aIdDocumento, ref int aIdMovimiento, ref tMovimiento aMovimiento);
        [DllImport(DLL)] public static extern int fAltaMovimientoSeriesCapas(int aIdMovimiento, ref tSeriesCapas aSeriesCapas);
        [DllImport(DLL)] public static extern int fAltaMovimientoCaracteristicas(int aIdMovimiento, ref int aIdMovtoCaracteristicas, ref tCaracteristicas aCaracteristicas);
        [DllImport(DLL)] public static extern int fEditarMovimiento();
        [DllImport(DLL)] public static extern int fSetDatoMovimiento(string aCampo, string aValor);
        [DllImport(DLL)] public static extern int fGuardaMovimiento();

        /// <summary>
        /// The date goes in as separate year, month and day strings, and the result comes back
        /// through aExistencia.
        /// </summary>
        [DllImport(DLL)] public static extern int fRegresaExistencia(string aCodigoProducto, string aCodigoAlmacen, string aAnio, string aMes, string aDia, ref double aExistencia);
        [DllImport(DLL)] public static extern int fRegresaExistenciaCaracteristicas(string aCodigoProducto, string aCodigoAlmacen, string aAnio, string aMes, string aDia,
            string aValorCaracteristica1, string aValorCaracteristica2, string aValorCaracteristica3, ref double aExistencia);

        [DllImport(DLL)] public static extern int fPosPrimerCteProv();
        [DllImport(DLL)] public static extern int fPosSiguienteCteProv();
        [DllImport(DLL)] public static extern int fPosEOFCteProv();
        [DllImport(DLL)] public static extern int fLeeDatoCteProv(string aCampo, StringBuilder aValor, int aLen);
        [DllImport(DLL)] public static extern int fPosPrimerProducto();
        [DllImport(DLL)] public static extern int fPosSiguienteProducto();
        [DllImport(DLL)] public static extern int fPosEOFProducto();
        [DllImport(DLL)] public static extern int fLeeDatoProducto(string aCampo, StringBuilder aValor, int aLen);

        public static string rError(int iError)
        {
            return rErrorRetornar(iError).ToString();
        }

        /// <summary>
        /// Example: rError(0) skips fError and returns an empty string, because the new
        /// StringBuilder holds nothing; a nonzero code returns whatever text fError writes.
        /// </summary>
        public static StringBuilder rErrorRetornar(int iError)
        {
            // 512 is both the capacity and the length given to fError, so the two must change
            // together or the library may write past the buffer.
            StringBuilder sMensaje = new StringBuilder(512);
            if (iError != 0)
            {
                fError(iError, sMensaje, 512);
            }
            return sMensaje;
        }
    }
}
