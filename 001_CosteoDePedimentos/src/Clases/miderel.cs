// Clases de texto oculto: clsFunciones arma su SQL y sus mensajes con estos miembros, cuyo texto
// no viene en este código y no se decodifica ni se escribe en claro. Cada miembro lanza
// NotSupportedException; quien llega aquí se detiene en esa llamada.
using System;

namespace CosteoDePedimentos.Clases
{
    /// <summary>
    /// Single funnel for every member below: each passes its own class-and-member name as a
    /// literal, so the exception message says which text was asked for.
    /// </summary>
    static class TextoOculto
    {
        /// <summary>
        /// Typed to return string only so callers can write return Oculto(...); the sole statement
        /// throws, so it never returns a value.
        /// </summary>
        internal static string Oculto(string miembro)
        {
            throw new NotSupportedException("El texto de " + miembro + " está oculto y no viene en este código.");
        }
    }

    /// <summary>
    /// In every Clase method of these classes the char argument is ignored; the same exception
    /// comes back whatever character is passed.
    /// </summary>
    static class miderelCero { public static string ClaseCero(char c) { return TextoOculto.Oculto("miderelCero.ClaseCero"); } }
    static class miderelUno { public static string ClaseDos(char c) { return TextoOculto.Oculto("miderelUno.ClaseDos"); } }
    static class miderelDos
    {
        public static string ClaseCero(char c) { return TextoOculto.Oculto("miderelDos.ClaseCero"); }
        public static string ClaseUno(char c) { return TextoOculto.Oculto("miderelDos.ClaseUno"); }
        public static string ClaseDos(char c) { return TextoOculto.Oculto("miderelDos.ClaseDos"); }
    }
    static class miderelTres
    {
        public static string ClaseCero(char c) { return TextoOculto.Oculto("miderelTres.ClaseCero"); }
        public static string ClaseDos(char c) { return TextoOculto.Oculto("miderelTres.ClaseDos"); }
    }
    static class miderelCuatro
    {
        public static string ClaseCero(char c) { return TextoOculto.Oculto("miderelCuatro.ClaseCero"); }
        public static string ClaseTres(char c) { return TextoOculto.Oculto("miderelCuatro.ClaseTres"); }
    }
    static class miderelCinco { public static string ClaseUno(char c) { return TextoOculto.Oculto("miderelCinco.ClaseUno"); } }
    static class miderelSeis
    {
        public static string ClaseDos(char c) { return TextoOculto.Oculto("miderelSeis.ClaseDos"); }
        public static string ClaseTres(char c) { return TextoOculto.Oculto("miderelSeis.ClaseTres"); }
    }
    static class miderelNueve { public static string ClaseCero(char c) { return TextoOculto.Oculto("miderelNueve.ClaseCero"); } }

    /// <summary>
    /// Each getter throws on every read, so even a property read only for a comparison or to pick a
    /// date format stops the caller at that point; nothing is cached.
    /// </summary>
    static class miderelEntrada
    {
        public static string cuentaUsuario { get { return TextoOculto.Oculto("miderelEntrada.cuentaUsuario"); } }
        public static string nombreCampoParametros { get { return TextoOculto.Oculto("miderelEntrada.nombreCampoParametros"); } }
        public static string formatoFecha { get { return TextoOculto.Oculto("miderelEntrada.formatoFecha"); } }
        public static string dd_MM_yyyy { get { return TextoOculto.Oculto("miderelEntrada.dd_MM_yyyy"); } }
        public static string mm_dd_yyyy { get { return TextoOculto.Oculto("miderelEntrada.mm_dd_yyyy"); } }
        public static string yyyy_MM_dd { get { return TextoOculto.Oculto("miderelEntrada.yyyy_MM_dd"); } }
        public static string datetime101 { get { return TextoOculto.Oculto("miderelEntrada.datetime101"); } }
        public static string datetime103 { get { return TextoOculto.Oculto("miderelEntrada.datetime103"); } }
        public static string datetime111 { get { return TextoOculto.Oculto("miderelEntrada.datetime111"); } }
    }

    /// <summary>
    /// Creating this class does not throw; only reading TituloError does.
    /// </summary>
    class CClassesInstances
    {
        /// <summary>
        /// Built once when the class is first used; the field is public and not readonly, so any
        /// code can replace it.
        /// </summary>
        public static CClassesInstances Instance = new CClassesInstances();
        /// <summary>
        /// A catch block that reads this for a message box title would itself throw
        /// NotSupportedException.
        /// </summary>
        public string TituloError { get { return TextoOculto.Oculto("CClassesInstances.TituloError"); } }
    }
}
