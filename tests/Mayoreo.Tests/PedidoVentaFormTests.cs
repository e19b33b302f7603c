/*
 * Drives the sales order form through its keys. F8 starts an order through an assistant, F2 saves
 * it, F3 opens a saved order through a search and F5 generates it. Each test seeds a vendor, two
 * products and a credit customer with Preparar, then opens the form with Abrir, which waits for
 * the form's price list to load. Before each key, Dialogos is started with a Responder built for
 * that step, which fills each modal dialog by its type. Results are read from the form's controls,
 * from the dialog texts and from PedidoVenta records read back from the database.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Mayoreo.Clases;
using Mayoreo.Formulario;
using Xunit;

namespace Mayoreo.Tests
{
    public class PedidoVentaFormTests
    {
        /// <summary>
        /// Searches nested controls by name and takes the first match. No match throws
        /// IndexOutOfRangeException, and a match of another type throws InvalidCastException.
        /// </summary>
        static T Control<T>(Form formulario, string nombre) where T : Control
        {
            return (T)formulario.Controls.Find(nombre, true)[0];
        }

        static PgSqlConnection Preparar()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            // on conflict do nothing keeps rows from earlier runs. PV-C's 60 days of credit are
            // asserted in the credit test.
            BaseDatos.Valor(conexion, @"insert into public.vendedores (codigovendedor, nombre) values ('PVV', 'VENDEDOR PV') on conflict do nothing;
                insert into public.producto (codigoproducto, oem, descripcion, marca, precio_mayorista, precio_flota) values
                    ('PV-1', 'O-PV1', 'ROTULA PV', 'TRW', 100, 120), ('PV-2', 'O-PV2', 'TERMINAL PV', 'TRW', 50, 60) on conflict do nothing;
                insert into public.clientescredito (cuentacredito, codigocliente, nombre, direccion, telefono1, diasplazo)
                    values ('PV-C', 'PVK', 'TALLER CREDITO PV', 'Barrio Centro', '22001100', 60) on conflict do nothing;");
            return conexion;
        }

        // The form as the start makes it, once its price list has loaded.
        static frmPedidoVenta Abrir(PgSqlConnection conexion)
        {
            frmPedidoVenta pedido = new frmPedidoVenta(conexion, "80");
            pedido.Show();
            // The private field frmListaPrecio_ holds the list the form creates, and it is null
            // until then, so the wait reads it again on every pass.
            FieldInfo campoLista = typeof(frmPedidoVenta).GetField("frmListaPrecio_", BindingFlags.NonPublic | BindingFlags.Instance);
            // Waits up to 30 seconds for the list's rows to load and all three of its workers to
            // go idle.
            Assert.True(Dialogos.Esperar(() =>
            {
                frmListaPrecio lista = (frmListaPrecio)campoLista.GetValue(pedido);
                return lista != null && lista.dsConsultas1.ListaPrecio.Rows.Count > 0 && !lista.bkgwCargarListaProductos.IsBusy
                    && !lista.bkgwColorearPrimeraLineaProductos.IsBusy && !lista.bkgwCargarListaProductosEquivalentes.IsBusy;
            }, 30));
            return pedido;
        }

        // Answers the order screen's dialogs: the assistant (walk-in or credit customer), the
        // customer lookup, the price list with the given quantities, and the order search.
        static Action<Form> Responder(int seleccionCliente, string numeroPedido, params object[] cantidades)
        {
            // Dialogs of any other type are left open by this delegate, so Dialogos records their
            // text and gives them the default answer.
            return dialogo =>
            {
                if (dialogo is frmAsistenteCreacionPedido)
                {
                    ((frmAsistenteCreacionPedido)dialogo).opSeleccionCliente.Value = seleccionCliente;
                    dialogo.DialogResult = DialogResult.OK;
                }
                else if (dialogo is frmConsultaClientes)
                {
                    UltraGrid grid = ((frmConsultaClientes)dialogo).grdDetalle;
                    // Activates the PV-C row, then presses Aceptar, which is left to close the
                    // lookup. Single throws unless PV-C appears exactly once.
                    grid.Rows.Single(f => (string)f.Cells["cuentacredito"].Value == "PV-C").Activate();
                    ((Button)dialogo.Controls.Find("cmdAceptar", true)[0]).PerformClick();
                }
                else if (dialogo is frmListaPrecio)
                {
                    UltraGrid grid = ((frmListaPrecio)dialogo).grdDetalle;
                    // cantidades alternates code and quantity: "PV-1", 2, "PV-2", 1 sets PV-1 to 2
                    // and PV-2 to 1. An empty list sets nothing, and an odd count throws at i + 1.
                    for (int i = 0; i < cantidades.Length; i += 2)
                        grid.Rows.Single(f => (string)f.Cells["codigoproducto"].Value == (string)cantidades[i]).Cells["cantidadpedido"].Value = cantidades[i + 1];
                    dialogo.DialogResult = DialogResult.OK;
                }
                else if (dialogo is frmConsultaPedidos)
                {
                    ((frmConsultaPedidos)dialogo).grdDetalle.Rows.Single(f => (string)f.Cells["pedidoid"].Value == numeroPedido).Activate();
                    dialogo.DialogResult = DialogResult.OK;
                }
            };
        }

        static string Guardar(frmPedidoVenta pedido)
        {
            // Yes answers every confirmation shown while saving, and Vistos is cleared so only
            // this save's dialogs count.
            Dialogos.Iniciar(DialogResult.Yes);
            Dialogos.Pulsar(Control<TextBox>(pedido, "txtNombreCliente"), Keys.F2);
            // The last text is the save notice; the number returned is whatever follows the fixed
            // prefix.
            string aviso = Dialogos.Vistos.Last();
            Assert.StartsWith("Se ha registrado el Pedido No.", aviso);
            return aviso.Substring("Se ha registrado el Pedido No.".Length);
        }

        [Fact]
        public void PedidoDeContadoSeGuardaYSeAbreConSusLineasYTotales()
        {
            PgSqlConnection conexion = Preparar();
            frmPedidoVenta pedido = Abrir(conexion);
            TextBox nombre = Control<TextBox>(pedido, "txtNombreCliente");
            // A walk-in order with 2 of PV-1 and 1 of PV-2.
            Dialogos.Iniciar(DialogResult.Yes, Responder(1, null, "PV-1", 2, "PV-2", 1));
            Dialogos.Pulsar(nombre, Keys.F8);
            Dialogos.Pulsar(nombre, Keys.L | Keys.Alt);
            nombre.Text = "CLIENTE DE CONTADO";
            Control<TextBox>(pedido, "txtDireccionCompleta").Text = "Colonia Kennedy";
            Control<TextBox>(pedido, "txtTelefono").Text = "22334455";
            Control<TextBox>(pedido, "txtNombreContacto").Text = "MARTA";
            Control<UltraCombo>(pedido, "cmbCodigoVendedor").Value = "PVV";
            string numero = Guardar(pedido);

            Dialogos.Iniciar(DialogResult.OK, Responder(1, numero));
            // F3 opens the order search, and the Responder picks the number just saved.
            Dialogos.Pulsar(nombre, Keys.F3);
            Assert.Equal("CLIENTE DE CONTADO", nombre.Text);
            UltraGrid lineas = Control<UltraGrid>(pedido, "grdDetalle");
            Assert.Equal(new[] { "PV-1:2", "PV-2:1" }, lineas.Rows.Select(f => f.Cells["codigoproducto"].Value + ":" + f.Cells["cantidad"].Value).ToArray());
            // 2 × 100 + 1 × 50 = 250, and 287.5 is 250 raised by 15 percent.
            Assert.Equal(250m, Convert.ToDecimal(Control<UltraNumericEditor>(pedido, "txtSubTotal").Value));
            Assert.Equal(287.5m, Convert.ToDecimal(Control<UltraNumericEditor>(pedido, "txtTotal").Value));
            pedido.Dispose();
            conexion.Close();
        }

        [Fact]
        public void PedidoDeCreditoConservaLaCuentaYLosDias()
        {
            PgSqlConnection conexion = Preparar();
            frmPedidoVenta pedido = Abrir(conexion);
            TextBox nombre = Control<TextBox>(pedido, "txtNombreCliente");
            Dialogos.Iniciar(DialogResult.Yes, Responder(0, null, "PV-1", 3));
            // Choice 0 leads to the customer lookup, and picking PV-C fills in its name.
            Dialogos.Pulsar(nombre, Keys.F8);
            Assert.Equal("TALLER CREDITO PV", nombre.Text);
            Control<TextBox>(pedido, "txtNombreContacto").Text = "JOSE";
            Control<UltraCombo>(pedido, "cmbCodigoVendedor").Value = "PVV";
            string numero = Guardar(pedido);

            PedidoVenta guardado = new PedidoVenta(conexion);
            Assert.True(guardado.RecuperarRegistro(numero));
            // The saved order keeps PV-C's account and its 60 days, is credit and starts in state
            // "1".
            Assert.Equal("PV-C", guardado.CuentaCredito);
            Assert.Equal(60, guardado.DiasPlazo);
            Assert.Equal(Galnelin.Core.Tools.TiposFactura.CREDITO, guardado.TipoFactura);
            Assert.Equal("1", guardado.EstadoPedido);

            // A walk-in order started next is cash, with no days of credit.
            Dialogos.Iniciar(DialogResult.Yes, Responder(1, null));
            // F8 on the same form starts over with a walk-in customer.
            Dialogos.Pulsar(nombre, Keys.F8);
            Assert.Equal(1, Convert.ToInt32(Control<UltraOptionSet>(pedido, "opTipoFactura").Value));
            Assert.Equal(0, Convert.ToInt32(Control<UltraNumericEditor>(pedido, "txtDiasPlazo").Value));
            pedido.Dispose();
            conexion.Close();
        }

        [Fact]
        public void GenerarDejaElPedidoEnEstado2YBloqueaLaPantalla()
        {
            PgSqlConnection conexion = Preparar();
            // The order is written through PedidoVenta without the form. The detail line uses
            // NumeroPedido, which is read after SalvarBaseDatos.
            PedidoVenta nuevo = new PedidoVenta(conexion);
            nuevo.FechaHora = DateTime.Now;
            nuevo.EstadoPedido = "1";
            nuevo.NombreCliente = "GENERAR PV";
            nuevo.CodigoVendedor = "PVV";
            nuevo.TipoPrecio = Clases.Herramientas.TipoPrecio.Mayorista;
            nuevo.TipoFactura = Galnelin.Core.Tools.TiposFactura.CONTADO;
            nuevo.AgregarRegistro();
            nuevo.SalvarBaseDatos();
            nuevo.GuardarDetallePedido(nuevo.NumeroPedido, "PV-2", "O-PV2", 4, 50m, 0m);

            frmPedidoVenta pedido = Abrir(conexion);
            TextBox nombre = Control<TextBox>(pedido, "txtNombreCliente");
            Dialogos.Iniciar(DialogResult.Yes, Responder(1, nuevo.NumeroPedido));
            Dialogos.Pulsar(nombre, Keys.F3);
            // F3 loads the order through the search, then F5 generates it, and the last dialog
            // reports success.
            Dialogos.Pulsar(nombre, Keys.F5);
            Assert.Contains("generado con exito", Dialogos.Vistos.Last());

            PedidoVenta generado = new PedidoVenta(conexion);
            generado.RecuperarRegistro(nuevo.NumeroPedido);
            // Generating marks the order generated and moves it to state "2". The form then makes
            // the name read-only and disables saving.
            Assert.True(generado.PedidoGenerado);
            Assert.Equal("2", generado.EstadoPedido);
            Assert.True(nombre.ReadOnly);
            Assert.False(Control<Button>(pedido, "cmdGuardarCambios").Enabled);
            pedido.Dispose();
            conexion.Close();
        }

        [Fact]
        public void NoSeGuardaSinVendedorNiSinLineas()
        {
            PgSqlConnection conexion = Preparar();
            // The order count is kept as an object, so it can be compared directly with the value
            // read at the end.
            object antes = BaseDatos.Valor(conexion, "select count(*) from mayoreo.pedidos");
            frmPedidoVenta pedido = Abrir(conexion);
            TextBox nombre = Control<TextBox>(pedido, "txtNombreCliente");
            Dialogos.Iniciar(DialogResult.Yes, Responder(1, null, "PV-1", 1));
            Dialogos.Pulsar(nombre, Keys.F8);
            Dialogos.Pulsar(nombre, Keys.L | Keys.Alt);
            nombre.Text = "SIN VENDEDOR";
            Control<TextBox>(pedido, "txtDireccionCompleta").Text = "Colonia";
            Control<TextBox>(pedido, "txtTelefono").Text = "22334455";
            Control<TextBox>(pedido, "txtNombreContacto").Text = "ANA";
            // Saving without a vendor puts an error on the vendor combo. That error is read from
            // the form's private ErrorProvider field Error.
            Dialogos.Pulsar(nombre, Keys.F2);
            ErrorProvider errores = (ErrorProvider)typeof(frmPedidoVenta).GetField("Error", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pedido);
            Assert.Equal("Debe seleccionar el vendedor asociado con este pedido", errores.GetError(Control<UltraCombo>(pedido, "cmbCodigoVendedor")));

            // The price list is answered with 0 for PV-1, which leaves the order with no lines.
            Dialogos.Iniciar(DialogResult.Yes, Responder(1, null, "PV-1", 0));
            Dialogos.Pulsar(nombre, Keys.L | Keys.Alt);
            Control<UltraCombo>(pedido, "cmbCodigoVendedor").Value = "PVV";
            Assert.Equal(0, Control<UltraGrid>(pedido, "grdDetalle").Rows.Count);
            Dialogos.Pulsar(nombre, Keys.F2);
            // Saving with no lines shows no dialog. The unchanged count shows that neither attempt
            // stored an order.
            Assert.Empty(Dialogos.Vistos);
            Assert.Equal(antes, BaseDatos.Valor(conexion, "select count(*) from mayoreo.pedidos"));
            pedido.Dispose();
            conexion.Close();
        }
    }
}
