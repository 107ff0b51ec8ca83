namespace SDKCon
{
    // frmSDKCon y clsConexiones crean este objeto pero no llaman ninguno de sus miembros.
    class clsStringCipher
    {
    }
}
