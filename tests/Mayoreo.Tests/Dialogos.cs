using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Mayoreo.Tests
{
    /// <summary>
    /// Answers the modal dialogs that open while a test drives a form, so that none hangs it,
    /// and keeps their texts.
    /// </summary>
    static class Dialogos
    {
        public static List<string> Vistos = new List<string>();
        public static DialogResult Respuesta = DialogResult.OK;
        public static Action<Form> Preparar;
        public static Func<string, DialogResult> SegunTexto;
        private static Timer reloj;
        private static readonly HashSet<Form> atendidos = new HashSet<Form>();

        static Dialogos()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        /// <summary>
        /// From now on each dialog is first handed to preparar, which may fill it and answer it;
        /// one it leaves open gets the answer given here.
        /// </summary>
        public static void Iniciar(DialogResult respuesta = DialogResult.OK, Action<Form> preparar = null, Func<string, DialogResult> segunTexto = null)
        {
            Vistos.Clear();
            Respuesta = respuesta;
            Preparar = preparar;
            SegunTexto = segunTexto;
            if (reloj != null) reloj.Dispose();
            reloj = new Timer { Interval = 30 };
            reloj.Tick += delegate
            {
                foreach (Form dialogo in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !atendidos.Contains(f)).ToList())
                {
                    atendidos.Add(dialogo);
                    Form cerrado = dialogo;
                    dialogo.VisibleChanged += delegate { if (!cerrado.Visible) atendidos.Remove(cerrado); };
                    dialogo.DialogResult = DialogResult.None;
                    if (Preparar != null && dialogo.GetType().Name != "MessageBoxForm") Preparar(dialogo);
                    if (dialogo.DialogResult != DialogResult.None) continue;
                    FieldInfo texto = dialogo.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    string visto = texto != null ? (string)texto.GetValue(dialogo) : dialogo.Text;
                    Vistos.Add(visto);
                    dialogo.DialogResult = SegunTexto != null ? SegunTexto(visto) : Respuesta;
                }
            };
            reloj.Start();
        }

        /// <summary>
        /// Presses a key on a control, as the user would with the focus on it.
        /// </summary>
        public static void Pulsar(Control control, Keys tecla)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(tecla) });
        }

        /// <summary>
        /// Runs the message loop until the condition holds, for at most the given seconds.
        /// </summary>
        public static bool Esperar(Func<bool> condicion, int segundos = 20)
        {
            Stopwatch reloj = Stopwatch.StartNew();
            while (!condicion() && reloj.Elapsed.TotalSeconds < segundos) Application.DoEvents();
            return condicion();
        }
    }
}
