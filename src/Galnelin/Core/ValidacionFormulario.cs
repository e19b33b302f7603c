using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// A refusal of the system, such as a missing permission.
    /// </summary>
    public class GalnelinException : Exception
    {
        public GalnelinException(string mensaje) : base(mensaje) { }
    }

    /// <summary>
    /// The system's alerts to the user.
    /// </summary>
    public static class AlertasSistema
    {
        public static void Error(string texto)
        {
            global::Core.Clases.CajaDialogo.CajaDialogo.Error(texto);
        }
    }

    public static class ValidacionFormulario
    {
        /// <summary>
        /// Checks that the user holds every permission the mask marks with a 1 in
        /// public.usuarios_permisos, and throws GalnelinException when one is missing.
        /// </summary>
        public static void ValidarPermisos(PgSqlConnection pConnection, string pUsuario, string pMascara)
        {
            PgSqlCommand cmdPermisos = new PgSqlCommand("select permisos from public.usuarios_permisos where usuario = :usuario", pConnection);
            cmdPermisos.Parameters.Add("usuario", PgSqlType.VarChar).Value = pUsuario;
            string sPermisos = Convert.ToString(cmdPermisos.ExecuteScalar());
            for (int i = 0; i < pMascara.Length; i++)
                if (pMascara[i] == '1' && (i >= sPermisos.Length || sPermisos[i] != '1'))
                    throw new GalnelinException("El usuario " + pUsuario + " no tiene permiso para realizar esta operación.");
        }
    }
}
