using System;
using System.Data.SqlClient;

namespace CosteoDePedimentos
{
    /// <summary>
    /// Abre en el SDK la empresa comercial cuya ruta guarda BRAMENEX_Config_Empresa, con el usuario
    /// del comercial de BDConection.ini. Quien llama cierra la empresa con SDK.fCierraEmpresa.
    /// </summary>
    class clsFuncionesConexionAdminPAQ
    {
        public void doAbreEmpresa()
        {
            clsFuncionesConexionSQL objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            SqlConnection conexion = objFuncionesConexionSQL.doConexionSQL();
            string ruta = new SDKCon.clsFuncionesSQL().MSSQLgetSelectQueryString("BRAMENEX_Config_Empresa", "Ruta_Empresa_Comercial", "1 = 1", conexion);
            objFuncionesConexionSQL.doCerrarConexionSQL(conexion);

            // Slots 0 and 1 hold usuarioCom and passwordCom.
            string[] parametros = objFuncionesConexionSQL.getParametrosComercialContabilidad();
            SDK.fInicioSesionSDK(parametros[0], parametros[1]);
            int respuesta = SDK.fSetNombrePAQ("appCom");
            if (respuesta == 0)
                respuesta = SDK.fAbreEmpresa(ruta);
            // The caller shows the exception's message and skips the import.
            if (respuesta != 0)
                throw new Exception(SDK.rError(respuesta));
        }
    }
}
