/*
 * Forwards each message-box call unchanged to the class of the same name under the global Core
 * namespace.
 */
using System.Windows.Forms;

namespace Galnelin.Core.Clases.CajaDialogo
{
    /// <summary>
    /// The same message boxes under the namespace frmAdministradorPedidos uses.
    /// </summary>
    public static class CajaDialogo
    {
        /// <summary>
        /// Inside namespace Galnelin, a bare Core resolves to Galnelin.Core, so the global:: prefix
        /// is needed to reach the shared class.
        /// </summary>
        public static void Error(string texto) { global::Core.Clases.CajaDialogo.CajaDialogo.Error(texto); }

        public static void Warning(string texto) { global::Core.Clases.CajaDialogo.CajaDialogo.Warning(texto); }

        public static void Information(string texto) { global::Core.Clases.CajaDialogo.CajaDialogo.Information(texto); }

        public static DialogResult Question(string texto) { return global::Core.Clases.CajaDialogo.CajaDialogo.Question(texto); }
    }
}
