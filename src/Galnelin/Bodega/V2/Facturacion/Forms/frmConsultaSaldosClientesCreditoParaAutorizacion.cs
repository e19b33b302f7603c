/*
 * Computes the customer's current balance from the movements table as charges minus credits. It
 * shows that balance alongside the limit, the invoice amount and the reasons passed in. Autorizar
 * asks for a supervisor login through frmValidarUsuario. Only when that dialog returns OK and
 * ValidarPermisos does not throw is the supervisor's user stored in Pro_EmpleadoAutoriza and the
 * form closed with OK. A failed permission check shows its message and leaves the form open for
 * another attempt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Galnelin.Core.Users_Login;

namespace Galnelin.Bodega.V2.Facturacion.Forms
{
    /// <summary>
    /// Shows why a credit invoice needs authorization (overdue balance, limit exceeded) and lets
    /// a supervisor with the credit permission authorize it; Pro_EmpleadoAutoriza holds who did.
    /// </summary>
    public class frmConsultaSaldosClientesCreditoParaAutorizacion : Form
    {
        /// <summary>
        /// Permission the supervisor's user must hold for the check in cmdAutorizar_Click to pass.
        /// </summary>
        private const string PermisoAutorizarCredito = "00010000";
        private PgSqlConnection psConnection;
        /// <summary>
        /// Stays null unless an authorization succeeded, so it is read only after the dialog
        /// returned OK.
        /// </summary>
        public string Pro_EmpleadoAutoriza;

        public frmConsultaSaldosClientesCreditoParaAutorizacion(PgSqlConnection pConnection, ClienteCredito pCliente, string pSucursal, string pUsuario,
                                                                 decimal pMontoFactura, bool pSaldoVencido, bool pLimiteExcedido, UsersLogin pUsuarioActual)
        {
            psConnection = pConnection;
            // The query runs in the constructor, before the form is shown. coalesce gives 0 when
            // the account has no movements. For example, charges of 1,500 and credits of 400 give
            // a balance of 1,100.
            PgSqlCommand cmdSaldo = new PgSqlCommand("select coalesce(sum(cargo) - sum(credito), 0) from public.movimientosclientes where cuentacredito = :cuentacredito", pConnection);
            cmdSaldo.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = pCliente.CuentaCredito;
            decimal dSaldo = Convert.ToDecimal(cmdSaldo.ExecuteScalar());
            ClientSize = new Size(420, 170);
            Label lblDetalle = new Label { Name = "lblDetalle", Location = new Point(12, 12), Size = new Size(396, 110),
                Text = pCliente.CuentaCredito + " - " + pCliente.Nombre + "\r\nSaldo: L " + dSaldo.ToString("#,##0.00") + "   Límite: L " + pCliente.LimiteCredito.ToString("#,##0.00")
                    + "\r\nEsta factura: L " + pMontoFactura.ToString("#,##0.00") + "\r\n" + (pSaldoVencido ? "La cuenta tiene saldos vencidos.\r\n" : "")
                    + (pLimiteExcedido ? "La factura excede el límite de crédito.\r\n" : "") + "Se requiere la autorización de un supervisor." };
            Button cmdAutorizar = new Button { Name = "cmdAutorizar", Text = "Autorizar", Location = new Point(232, 130), Size = new Size(85, 28) };
            Button cmdCancelar = new Button { Name = "cmdCancelar", Text = "Cancelar", Location = new Point(323, 130), Size = new Size(85, 28), DialogResult = DialogResult.Cancel };
            cmdAutorizar.Click += cmdAutorizar_Click;
            Controls.AddRange(new Control[] { lblDetalle, cmdAutorizar, cmdCancelar });
            CancelButton = cmdCancelar;
            Name = "frmConsultaSaldosClientesCreditoParaAutorizacion";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Autorización de Crédito";
        }

        private void cmdAutorizar_Click(object sender, EventArgs e)
        {
            frmValidarUsuario fSupervisor = new frmValidarUsuario(psConnection);
            // Cancelling the supervisor login leaves this form open and Pro_EmpleadoAutoriza
            // unchanged.
            if (fSupervisor.ShowDialog() != DialogResult.OK) return;
            try
            {
                // A failing check surfaces as a GalnelinException, caught below, so the two lines
                // after it run only for a supervisor holding the permission.
                ValidacionFormulario.ValidarPermisos(psConnection, fSupervisor.User, PermisoAutorizarCredito);
                Pro_EmpleadoAutoriza = fSupervisor.User;
                DialogResult = DialogResult.OK;
            }
            catch (GalnelinException ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }
    }
}
