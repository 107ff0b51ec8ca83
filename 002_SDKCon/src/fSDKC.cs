using System;
using System.Text;
namespace SDKCon {
	class fSDKC {
		/// <summary>
		/// Fills a 512-character buffer with the kit's error text for a nonzero code and returns it;
		/// a zero code skips the lookup and returns an empty text.
		/// </summary>
		public static string rError(int iError) {
			StringBuilder strError = new StringBuilder(512);
			if (iError != 0) {
				SDKC.fError(iError, strError, 512);
			}
			return strError.ToString();
		}
		// Returns the kit's error text when initialization fails, or an empty text.
		public static string fAbreSDK(int iSistema) {
			StringBuilder strCadena = new StringBuilder(512);
			int result;
			string Clave = "";
			string Nombre = "";
			switch (iSistema) {
				case 0:
					{
						Clave = "Software\\Computer Fácil\\ContaPAQ\\SDK";
						Nombre = "CONTPAQ.GRUPOCF.COM.MX";
						break;
					}
				case 1:
					{
						Clave = "Software\\Computer Fácil\\VentasPAQ\\SDK";
						Nombre = "VENTASPAQ.GRUPOCF.COM.MX";
						break;
					}
				case 2:
					{
						Clave = "Software\\Computer Fácil\\InventariosPAQ\\SDK";
						Nombre = "INVENTARIOS.GRUPOCF.COM.MX";
						break;
					}
				// Any value other than 0, 1 or 2 falls back to the same key and name as case 0.
				default:
					{
						Clave = "Software\\Computer Fácil\\ContaPAQ\\SDK";
						Nombre = "CONTPAQ.GRUPOCF.COM.MX";
						break;
					}
			}
			// 0x80000002 is the predefined HKEY_LOCAL_MACHINE root handle.
			UIntPtr hKeyHandle = new UIntPtr(0x80000002u);
			UIntPtr RegIn;
			long lResult;
			uint lpcbData = 1024;
			StringBuilder lpData = new StringBuilder(1024);
			uint pdwType = 0;
			StringBuilder sPath = new StringBuilder(255);
			StringBuilder sName = new StringBuilder(255);
			// Access mask 1 is KEY_QUERY_VALUE, enough to read DirectorioBase.
			lResult = SDKC.RegOpenKeyEx(hKeyHandle, Clave, 0, 1, out RegIn);
			lResult = SDKC.RegQueryValueEx(RegIn, "DirectorioBase", 0, out pdwType, lpData, ref lpcbData);
			lResult = SDKC.RegCloseKey(RegIn);
			// The working folder is moved to the install folder before the name is set and the kit
			// is initialized.
			lResult = SDKC.SetCurrentDirectory(lpData.ToString());
			SDKC.fSetNombrePAQ(Nombre);
			result = SDKC.fInicializaSDK();
			if (result != 0) {
				return rError(result);
			}
			return "";
		}
	}
}
