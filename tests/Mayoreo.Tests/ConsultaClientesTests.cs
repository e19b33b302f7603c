/*
 * Tests exercise the credit-client lookup. They check that uncollectable accounts are left out,
 * that quick filtering ignores letter case, and that accepting works only once a row is active.
 * They also check that F2 with no client chosen keeps the dialog open with a message, and that the
 * new-client button closes it with Ignore.
 */
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using Mayoreo.Formulario;
using Xunit;

namespace Mayoreo.Tests
{
    public class ConsultaClientesTests
    {
        [Fact]
        public void ListaFiltraYDevuelveLaCuentaElegida()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            // Deleting the CC- accounts first lets reruns start from the same three rows. CC-3 is
            // marked uncollectable.
            BaseDatos.Valor(conexion, @"delete from public.clientescredito where cuentacredito like 'CC-%';
                insert into public.clientescredito (cuentacredito, codigocliente, nombre, es_incobrable) values
                    ('CC-1', 'K1', 'FERRETERIA ALFA', false), ('CC-2', 'K2', 'TALLER BETA', false), ('CC-3', 'K3', 'MOROSO GAMMA', true)");

            frmConsultaClientes consulta = new frmConsultaClientes(conexion);
            consulta.Show();
            UltraGrid grid = consulta.grdDetalle;
            string[] cuentas = grid.Rows.Select(f => (string)f.Cells["cuentacredito"].Value).ToArray();
            Assert.Contains("CC-1", cuentas);
            Assert.Contains("CC-2", cuentas);
            // CC-3 is missing because it is marked uncollectable.
            Assert.DoesNotContain("CC-3", cuentas);

            TextBox filtro = (TextBox)consulta.Controls.Find("txtFiltroRapido", true)[0];
            filtro.Text = "beta";
            // Lowercase "beta" still matches TALLER BETA, and exactly one row must stay
            // unfiltered.
            UltraGridRow elegida = Assert.Single(grid.Rows, f => !f.IsFilteredOut);
            Assert.Equal("CC-2", elegida.Cells["cuentacredito"].Value);

            Button aceptar = (Button)consulta.Controls.Find("cmdAceptar", true)[0];
            // Accept stays disabled until a row is activated.
            Assert.False(aceptar.Enabled);
            elegida.Activate();
            Assert.True(aceptar.Enabled);
            aceptar.PerformClick();
            Assert.Equal(DialogResult.OK, consulta.DialogResult);
            // The caller reads the chosen account from the active row after the dialog returns OK.
            Assert.Equal("CC-2", consulta.grdDetalle.ActiveRow.Cells["cuentacredito"].Value);
            consulta.Dispose();
            conexion.Close();
        }

        [Fact]
        public void AceptarSinClienteElegidoLoPideYNuevoClienteDevuelveIgnore()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            frmConsultaClientes consulta = new frmConsultaClientes(conexion);
            consulta.Show();
            Dialogos.Iniciar();
            // F2 on the grid with no active row produces exactly one message and leaves
            // DialogResult at None.
            Dialogos.Pulsar(consulta.grdDetalle, Keys.F2);
            Assert.Equal("Debe seleccionar un Cliente", Assert.Single(Dialogos.Vistos));
            Assert.Equal(DialogResult.None, consulta.DialogResult);
            ((Button)consulta.Controls.Find("cmdNuevoCliente", true)[0]).PerformClick();
            // The new-client button closes the lookup with Ignore rather than OK.
            Assert.Equal(DialogResult.Ignore, consulta.DialogResult);
            consulta.Dispose();
            conexion.Close();
        }
    }
}
