/*
 * Shows a product price list as an editable order grid: the user types quantities and sale prices
 * per product, and the running subtotal, tax and total appear below it. The constructor reads the
 * branch's tax rate and starts a background load. That load fills ListaPrecio from a PostgreSQL
 * function for the chosen price type, hands colouring and pricing to a second worker, reads the
 * predefined filter queries, and then starts a third worker that adds each product's equivalents
 * as child rows. The workers write to controls directly from their threads. The one shared setting
 * is opTipoPrecio's value, which chooses whether the flota or the mayorista list price sets the
 * sale price and is its floor. Any filter control change rebuilds the band-0 filters,
 * BeforeCellUpdate validates edits, AfterCellUpdate keeps subtotals and totals current, and
 * cmdAceptar is enabled only while the total is above zero.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Mayoreo.Datasets;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Core;
using Core.Clases.CajaDialogo;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Mayoreo.Clases.Herramientas;
using System.Drawing.Imaging;

namespace Mayoreo.Formulario
{
    public class frmListaPrecio : System.Windows.Forms.Form
    {
        /// <summary>
        /// Connection handed in by the caller. The loaders open their own copies built from its
        /// connection string and password; the quick search and the product-info window use it
        /// directly.
        /// </summary>
        private PgSqlConnection psConnection;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFiltro;
        private Infragistics.Win.Misc.UltraButton cmdAceptar;
        private Infragistics.Win.Misc.UltraButton cmdCancelar;
        private Infragistics.Win.Misc.UltraLabel lblTipoListaPrecio;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCantidadProductos;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCantidadItems;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTotal;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtISV;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSubTotal;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor2;
        /// <summary>
        /// Hidden, disabled selector whose Value, read as TipoPrecio, is the single price type used
        /// by loading, pricing, colouring and the sale-price floor. The constructor sets it.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraOptionSet opTipoPrecio;
        /// <summary>
        /// Hidden holder of the branch tax percent, which RecalcularTotales reads to derive ISV.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtValorImpuestoISV;
        private Infragistics.Win.Misc.UltraButton cmdLimpiarCantidades;
        /// <summary>
        /// Bound to ListaPrecio, with a child band for each product's equivalents; public so code
        /// outside the form can reach it.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid grdDetalle;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet opOpcionVisualizacionListado;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        /// <summary>
        /// Holds ListaPrecio, ListaPrecioEquivalentes, querys_definidos and querys_detalle, the
        /// four tables this form fills and filters.
        /// </summary>
        public Mayoreo.Datasets.dsConsultas dsConsultas1;
        private GroupBox groupBox1;
        /// <summary>
        /// The flota and mayorista pickers sit in a hidden group; only their Color is read, as the
        /// price-cell and banner colour for each type.
        /// </summary>
        private UltraColorPicker ColorPrecioMayorista;
        private UltraColorPicker ColorPrecioFlota;
        private UltraLabel ultraLabel1;
        private UltraColorPicker ColorPrecioDetalle;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel10;
        private UltraOptionSet opFiltroInventario;
        public UltraCombo cmbListadoConsultaPredefinidas;
        private GroupBox groupBox2;
        private UltraColorPicker ultraColorPicker1;
        private UltraColorPicker ultraColorPicker2;
        private UltraLabel ultraLabel19;
        private UltraColorPicker ultraColorPicker3;
        private UltraLabel ultraLabel20;
        private UltraLabel ultraLabel21;
        /// <summary>
        /// Set by the constructor; every price decision in the form reads opTipoPrecio instead.
        /// </summary>
        private TipoPrecio TipoPrecioLista = TipoPrecio.Mayorista;
        private UltraLabel lblestadoPedido;
        private UltraGroupBox ultraGroupBox4;
        private PictureBox imgLoading;
        /// <summary>
        /// Branch record loaded in the constructor; it supplies the tax rate and the NumSucursal
        /// passed to the product-info window.
        /// </summary>
        Galnelin.Core.Sucursal sucursal;
        private ToolTip Tips;
        private UltraLabel lblBarraEstado;
        private UltraLabel ultraLabel12;
        private UltraLabel ultraLabel11;
        private UltraTextEditor txtFiltroSecundario;
        private PictureBox imgCalculoTotales;
        /// <summary>
        /// The list-load worker runs steps 1 and 3 and starts the colouring worker on the way. It
        /// waits for that worker to finish, then starts the equivalents loader for step 2.
        /// </summary>
        public System.ComponentModel.BackgroundWorker bkgwColorearPrimeraLineaProductos;
        public System.ComponentModel.BackgroundWorker bkgwCargarListaProductos;
        public System.ComponentModel.BackgroundWorker bkgwCargarListaProductosEquivalentes;
        private System.ComponentModel.BackgroundWorker bkPintarEquivalentes;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// pSucursal identifies the branch whose tax rate is used. The form is usable as soon as
        /// this returns, while the product list is still loading in the background.
        /// </summary>
        public frmListaPrecio(PgSqlConnection pConnection, TipoPrecio pTipoPrecio, String pSucursal)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Turns off the check that would otherwise raise InvalidOperationException when a
            // worker thread touches a control; the DoWork handlers here write to labels and grid
            // rows directly.
            CheckForIllegalCrossThreadCalls = false;

            psConnection = pConnection;
            TipoPrecioLista = pTipoPrecio;
            // If this changes the value, opTipoPrecio_ValueChanged runs now, over a grid that is
            // still empty.
            opTipoPrecio.Value = (int) pTipoPrecio;
            sucursal = new Galnelin.Core.Sucursal(psConnection);
            sucursal.RecuperarRegistro(pSucursal);
            // Percent value, for example 15 for a 15% tax, later divided by 100 in
            // RecalcularTotales.
            txtValorImpuestoISV.Value = sucursal.Impuesto;
            switch ((TipoPrecio)opTipoPrecio.Value)
            {
                case TipoPrecio.Flota:
                    lblTipoListaPrecio.Text = "**Mostrando Listado de Precios para Flota";
                    break;
                case TipoPrecio.Mayorista:
                    lblTipoListaPrecio.Text = "**Mostrando Listado de Precios para Mayorista";
                    break;
            }


            // Starts the load chain; its completion is announced through TermineCargaProductos.
            bkgwCargarListaProductos.RunWorkerAsync();


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The grid binds ListaPrecio, with a child band through
        /// FK_ListaPrecio_ListaPrecioEquivalentes. Column keys set here, such as facturable,
        /// cantidadpedido, precioventa, texto, ti and iti, are the names every handler indexes by,
        /// so renaming one breaks them at run time. opTipoPrecio, the colour-picker group and the
        /// inventory filter group are hidden, and cmdAceptar starts disabled. opFiltroInventario's
        /// DataValues 2, 0 and 1 are the cases CambiarOpcionesFiltrado switches on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListaPrecio));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("querys_definidos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("query");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcionquery");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ListaPrecio", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oem");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("inventario");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("precioflota");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("preciomayorista");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("precioventa");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidadpedido");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("marca");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("subtotal");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("facturable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("texto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tiene_equivalentes");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oemsecundarios");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ti");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("iti");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FK_ListaPrecio_ListaPrecioEquivalentes");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sumar", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("restar", 1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FK_ListaPrecio_ListaPrecioEquivalentes", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto_base");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto_equivalente");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oem");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("inventario");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("precioflota");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("preciomayorista");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("precioventa");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidadpedido");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("marca");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("subtotal");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("facturable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("texto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oemsecundarios");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ti");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("iti");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.txtFiltroSecundario = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtFiltro = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdAceptar = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.lblTipoListaPrecio = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCantidadProductos = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtCantidadItems = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.imgCalculoTotales = new System.Windows.Forms.PictureBox();
            this.txtTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtISV = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtSubTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNumericEditor1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.opTipoPrecio = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.txtValorImpuestoISV = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cmdLimpiarCantidades = new Infragistics.Win.Misc.UltraButton();
            this.opOpcionVisualizacionListado = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.opFiltroInventario = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ColorPrecioMayorista = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ColorPrecioFlota = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ColorPrecioDetalle = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ultraColorPicker1 = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPicker2 = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraColorPicker3 = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.lblestadoPedido = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.Tips = new System.Windows.Forms.ToolTip(this.components);
            this.bkgwCargarListaProductos = new System.ComponentModel.BackgroundWorker();
            this.bkgwColorearPrimeraLineaProductos = new System.ComponentModel.BackgroundWorker();
            this.lblBarraEstado = new Infragistics.Win.Misc.UltraLabel();
            this.bkgwCargarListaProductosEquivalentes = new System.ComponentModel.BackgroundWorker();
            this.bkPintarEquivalentes = new System.ComponentModel.BackgroundWorker();
            this.imgLoading = new System.Windows.Forms.PictureBox();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.cmbListadoConsultaPredefinidas = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dsConsultas1 = new Mayoreo.Datasets.dsConsultas();
            this.grdDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltroSecundario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadProductos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCalculoTotales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtISV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opTipoPrecio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorImpuestoISV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opOpcionVisualizacionListado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opFiltroInventario)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColorPrecioMayorista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorPrecioFlota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorPrecioDetalle)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPicker1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPicker2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPicker3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbListadoConsultaPredefinidas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultas1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox1.Controls.Add(this.txtFiltroSecundario);
            this.ultraGroupBox1.Controls.Add(this.txtFiltro);
            this.ultraGroupBox1.Location = new System.Drawing.Point(4, 38);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(419, 101);
            this.ultraGroupBox1.TabIndex = 1;
            this.ultraGroupBox1.Text = "Busqueda Rápida";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(13, 59);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(174, 12);
            this.ultraLabel12.TabIndex = 3;
            this.ultraLabel12.Text = "Filtro Secundario:";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(13, 20);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(174, 12);
            this.ultraLabel11.TabIndex = 2;
            this.ultraLabel11.Text = "Filtro Principal:";
            // 
            // txtFiltroSecundario
            // 
            this.txtFiltroSecundario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFiltroSecundario.Location = new System.Drawing.Point(13, 75);
            this.txtFiltroSecundario.Name = "txtFiltroSecundario";
            this.txtFiltroSecundario.NullText = "( Ingrese una descripción, marca, oem para comenzar la busqueda. )";
            appearance1.ForeColor = System.Drawing.Color.Gray;
            this.txtFiltroSecundario.NullTextAppearance = appearance1;
            this.txtFiltroSecundario.ReadOnly = true;
            this.txtFiltroSecundario.Size = new System.Drawing.Size(392, 21);
            this.txtFiltroSecundario.TabIndex = 1;
            this.txtFiltroSecundario.ValueChanged += new System.EventHandler(this.txtFiltroSecundario_ValueChanged);
            this.txtFiltroSecundario.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltroSecundario_KeyDown);
            // 
            // txtFiltro
            // 
            this.txtFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFiltro.Location = new System.Drawing.Point(13, 36);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.NullText = "( Ingrese una palabra para busqueda rapida [ Presione F5 ] )";
            appearance2.ForeColor = System.Drawing.Color.Gray;
            this.txtFiltro.NullTextAppearance = appearance2;
            this.txtFiltro.Size = new System.Drawing.Size(392, 21);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.ValueChanged += new System.EventHandler(this.txtFiltro_ValueChanged);
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::Mayoreo.Properties.Resources.accept;
            this.cmdAceptar.Appearance = appearance3;
            this.cmdAceptar.Enabled = false;
            this.cmdAceptar.Location = new System.Drawing.Point(523, 558);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(114, 42);
            this.cmdAceptar.TabIndex = 5;
            this.cmdAceptar.Text = "Aceptar [ F2 ]";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            this.cmdAceptar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdAceptar_KeyDown);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::Mayoreo.Properties.Resources.cancel;
            this.cmdCancelar.Appearance = appearance4;
            this.cmdCancelar.Location = new System.Drawing.Point(639, 558);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(98, 42);
            this.cmdCancelar.TabIndex = 6;
            this.cmdCancelar.Text = "Cancelar [ F12 ]";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            this.cmdCancelar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdAceptar_KeyDown);
            // 
            // lblTipoListaPrecio
            // 
            this.lblTipoListaPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance5.ForeColor = System.Drawing.Color.Red;
            this.lblTipoListaPrecio.Appearance = appearance5;
            this.lblTipoListaPrecio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoListaPrecio.Location = new System.Drawing.Point(18, 63);
            this.lblTipoListaPrecio.Name = "lblTipoListaPrecio";
            this.lblTipoListaPrecio.Size = new System.Drawing.Size(272, 19);
            this.lblTipoListaPrecio.TabIndex = 6;
            this.lblTipoListaPrecio.Text = "**Mostrando Lista de Precios para Mayorista";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance6.ForeColor = System.Drawing.Color.Blue;
            this.ultraLabel2.Appearance = appearance6;
            this.ultraLabel2.Location = new System.Drawing.Point(5, 477);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(163, 19);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = "Cantidad de Productos Únicos:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel3.Location = new System.Drawing.Point(5, 502);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(125, 19);
            this.ultraLabel3.TabIndex = 8;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance7.ForeColor = System.Drawing.Color.Blue;
            this.ultraLabel4.Appearance = appearance7;
            this.ultraLabel4.Location = new System.Drawing.Point(5, 501);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(163, 19);
            this.ultraLabel4.TabIndex = 9;
            this.ultraLabel4.Text = "Cantidad Total de Productos:";
            // 
            // txtCantidadProductos
            // 
            this.txtCantidadProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance8.ForeColor = System.Drawing.Color.Blue;
            this.txtCantidadProductos.Appearance = appearance8;
            this.txtCantidadProductos.Location = new System.Drawing.Point(165, 475);
            this.txtCantidadProductos.MinValue = 0;
            this.txtCantidadProductos.Name = "txtCantidadProductos";
            this.txtCantidadProductos.ReadOnly = true;
            this.txtCantidadProductos.Size = new System.Drawing.Size(100, 21);
            this.txtCantidadProductos.TabIndex = 4;
            // 
            // txtCantidadItems
            // 
            this.txtCantidadItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance9.ForeColor = System.Drawing.Color.Blue;
            this.txtCantidadItems.Appearance = appearance9;
            this.txtCantidadItems.Location = new System.Drawing.Point(165, 498);
            this.txtCantidadItems.MinValue = 0;
            this.txtCantidadItems.Name = "txtCantidadItems";
            this.txtCantidadItems.ReadOnly = true;
            this.txtCantidadItems.Size = new System.Drawing.Size(100, 21);
            this.txtCantidadItems.TabIndex = 5;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox2.Controls.Add(this.imgCalculoTotales);
            this.ultraGroupBox2.Controls.Add(this.txtTotal);
            this.ultraGroupBox2.Controls.Add(this.txtISV);
            this.ultraGroupBox2.Controls.Add(this.txtSubTotal);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox2.Controls.Add(this.ultraNumericEditor1);
            this.ultraGroupBox2.Controls.Add(this.ultraNumericEditor2);
            this.ultraGroupBox2.Location = new System.Drawing.Point(469, 474);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(266, 80);
            this.ultraGroupBox2.TabIndex = 12;
            // 
            // imgCalculoTotales
            // 
            this.imgCalculoTotales.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgCalculoTotales.Image = global::Mayoreo.Properties.Resources.loading_gif_animation1;
            this.imgCalculoTotales.Location = new System.Drawing.Point(68, 53);
            this.imgCalculoTotales.Name = "imgCalculoTotales";
            this.imgCalculoTotales.Size = new System.Drawing.Size(16, 18);
            this.imgCalculoTotales.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgCalculoTotales.TabIndex = 75;
            this.imgCalculoTotales.TabStop = false;
            // 
            // txtTotal
            // 
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(87, 52);
            this.txtTotal.MinValue = 0;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(166, 21);
            this.txtTotal.TabIndex = 4;
            this.txtTotal.ValueChanged += new System.EventHandler(this.txtTotal_ValueChanged);
            this.txtTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraNumericEditor1_KeyDown);
            // 
            // txtISV
            // 
            this.txtISV.Location = new System.Drawing.Point(87, 29);
            this.txtISV.MinValue = 0;
            this.txtISV.Name = "txtISV";
            this.txtISV.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtISV.ReadOnly = true;
            this.txtISV.Size = new System.Drawing.Size(166, 21);
            this.txtISV.TabIndex = 3;
            this.txtISV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraNumericEditor1_KeyDown);
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.Location = new System.Drawing.Point(87, 6);
            this.txtSubTotal.MinValue = 0;
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtSubTotal.ReadOnly = true;
            this.txtSubTotal.Size = new System.Drawing.Size(166, 21);
            this.txtSubTotal.TabIndex = 2;
            this.txtSubTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraNumericEditor1_KeyDown);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(25, 55);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(133, 19);
            this.ultraLabel8.TabIndex = 18;
            this.ultraLabel8.Text = "Total:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(25, 32);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(59, 19);
            this.ultraLabel5.TabIndex = 14;
            this.ultraLabel5.Text = "ISV:";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(13, 35);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(95, 19);
            this.ultraLabel6.TabIndex = 13;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(25, 10);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(133, 19);
            this.ultraLabel7.TabIndex = 12;
            this.ultraLabel7.Text = "Subtotal:";
            // 
            // ultraNumericEditor1
            // 
            this.ultraNumericEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance10.ForeColor = System.Drawing.Color.Blue;
            this.ultraNumericEditor1.Appearance = appearance10;
            this.ultraNumericEditor1.Location = new System.Drawing.Point(-389, 28);
            this.ultraNumericEditor1.MinValue = 0;
            this.ultraNumericEditor1.Name = "ultraNumericEditor1";
            this.ultraNumericEditor1.ReadOnly = true;
            this.ultraNumericEditor1.Size = new System.Drawing.Size(100, 21);
            this.ultraNumericEditor1.TabIndex = 0;
            this.ultraNumericEditor1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraNumericEditor1_KeyDown);
            // 
            // ultraNumericEditor2
            // 
            this.ultraNumericEditor2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance11.ForeColor = System.Drawing.Color.Blue;
            this.ultraNumericEditor2.Appearance = appearance11;
            this.ultraNumericEditor2.Location = new System.Drawing.Point(-389, 51);
            this.ultraNumericEditor2.MinValue = 0;
            this.ultraNumericEditor2.Name = "ultraNumericEditor2";
            this.ultraNumericEditor2.ReadOnly = true;
            this.ultraNumericEditor2.Size = new System.Drawing.Size(100, 21);
            this.ultraNumericEditor2.TabIndex = 1;
            this.ultraNumericEditor2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraNumericEditor1_KeyDown);
            // 
            // opTipoPrecio
            // 
            this.opTipoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.opTipoPrecio.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.opTipoPrecio.CheckedIndex = 0;
            this.opTipoPrecio.Enabled = false;
            valueListItem1.DataValue = 3;
            valueListItem1.DisplayText = "Precio de Mayorista";
            valueListItem2.DataValue = 2;
            valueListItem2.DisplayText = "Precio de Flota";
            this.opTipoPrecio.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.opTipoPrecio.Location = new System.Drawing.Point(50, 526);
            this.opTipoPrecio.Name = "opTipoPrecio";
            this.opTipoPrecio.Size = new System.Drawing.Size(10, 10);
            this.opTipoPrecio.TabIndex = 13;
            this.opTipoPrecio.Text = "Precio de Mayorista";
            this.opTipoPrecio.Visible = false;
            this.opTipoPrecio.ValueChanged += new System.EventHandler(this.opTipoPrecio_ValueChanged);
            // 
            // txtValorImpuestoISV
            // 
            this.txtValorImpuestoISV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorImpuestoISV.Location = new System.Drawing.Point(179, 675);
            this.txtValorImpuestoISV.MinValue = 0;
            this.txtValorImpuestoISV.Name = "txtValorImpuestoISV";
            this.txtValorImpuestoISV.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtValorImpuestoISV.ReadOnly = true;
            this.txtValorImpuestoISV.Size = new System.Drawing.Size(86, 21);
            this.txtValorImpuestoISV.TabIndex = 18;
            this.txtValorImpuestoISV.Visible = false;
            // 
            // cmdLimpiarCantidades
            // 
            this.cmdLimpiarCantidades.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance12.Image = global::Mayoreo.Properties.Resources.page_white;
            this.cmdLimpiarCantidades.Appearance = appearance12;
            this.cmdLimpiarCantidades.Location = new System.Drawing.Point(4, 558);
            this.cmdLimpiarCantidades.Name = "cmdLimpiarCantidades";
            this.cmdLimpiarCantidades.Size = new System.Drawing.Size(114, 42);
            this.cmdLimpiarCantidades.TabIndex = 4;
            this.cmdLimpiarCantidades.Text = "Limpiar Pedido [ F8 ]";
            this.cmdLimpiarCantidades.Click += new System.EventHandler(this.cmdLimpiarCantidades_Click);
            this.cmdLimpiarCantidades.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdAceptar_KeyDown);
            // 
            // opOpcionVisualizacionListado
            // 
            this.opOpcionVisualizacionListado.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.opOpcionVisualizacionListado.CheckedIndex = 0;
            valueListItem3.DataValue = "Ver Listado Completo";
            valueListItem4.DataValue = "Solo Productos en Pedido";
            this.opOpcionVisualizacionListado.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.opOpcionVisualizacionListado.Location = new System.Drawing.Point(13, 24);
            this.opOpcionVisualizacionListado.Name = "opOpcionVisualizacionListado";
            this.opOpcionVisualizacionListado.Size = new System.Drawing.Size(150, 32);
            this.opOpcionVisualizacionListado.TabIndex = 0;
            this.opOpcionVisualizacionListado.Text = "Ver Listado Completo";
            this.opOpcionVisualizacionListado.ValueChanged += new System.EventHandler(this.opOpcionVisualizacionListado_ValueChanged);
            this.opOpcionVisualizacionListado.KeyDown += new System.Windows.Forms.KeyEventHandler(this.opFiltroInventario_KeyDown);
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraGroupBox3.Controls.Add(this.opFiltroInventario);
            this.ultraGroupBox3.Controls.Add(this.opOpcionVisualizacionListado);
            this.ultraGroupBox3.Location = new System.Drawing.Point(17, 526);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(27, 10);
            this.ultraGroupBox3.TabIndex = 2;
            this.ultraGroupBox3.Text = "Otros Filtros";
            this.ultraGroupBox3.Visible = false;
            // 
            // opFiltroInventario
            // 
            this.opFiltroInventario.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.opFiltroInventario.CheckedIndex = 0;
            valueListItem5.DataValue = 2;
            valueListItem5.DisplayText = "Todos los Productos";
            valueListItem6.DataValue = 0;
            valueListItem6.DisplayText = "Productos en Existencia";
            valueListItem7.DataValue = 1;
            valueListItem7.DisplayText = "Productos sin existencia";
            this.opFiltroInventario.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.opFiltroInventario.Location = new System.Drawing.Point(178, 17);
            this.opFiltroInventario.Name = "opFiltroInventario";
            this.opFiltroInventario.Size = new System.Drawing.Size(150, 46);
            this.opFiltroInventario.TabIndex = 1;
            this.opFiltroInventario.Text = "Todos los Productos";
            this.opFiltroInventario.ValueChanged += new System.EventHandler(this.opFiltroInventario_ValueChanged);
            this.opFiltroInventario.KeyDown += new System.Windows.Forms.KeyEventHandler(this.opFiltroInventario_KeyDown);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.ColorPrecioMayorista);
            this.groupBox1.Controls.Add(this.ColorPrecioFlota);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Controls.Add(this.ColorPrecioDetalle);
            this.groupBox1.Controls.Add(this.ultraLabel9);
            this.groupBox1.Controls.Add(this.ultraLabel10);
            this.groupBox1.Location = new System.Drawing.Point(26, 386);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(234, 44);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipo de Precio Acordado con el Cliente";
            this.groupBox1.Visible = false;
            // 
            // ColorPrecioMayorista
            // 
            this.ColorPrecioMayorista.Color = System.Drawing.Color.LightCoral;
            this.ColorPrecioMayorista.Location = new System.Drawing.Point(203, 17);
            this.ColorPrecioMayorista.Name = "ColorPrecioMayorista";
            this.ColorPrecioMayorista.ReadOnly = true;
            this.ColorPrecioMayorista.Size = new System.Drawing.Size(25, 21);
            this.ColorPrecioMayorista.TabIndex = 7;
            this.ColorPrecioMayorista.Text = "LightCoral";
            // 
            // ColorPrecioFlota
            // 
            this.ColorPrecioFlota.Color = System.Drawing.Color.Khaki;
            this.ColorPrecioFlota.Location = new System.Drawing.Point(118, 17);
            this.ColorPrecioFlota.Name = "ColorPrecioFlota";
            this.ColorPrecioFlota.ReadOnly = true;
            this.ColorPrecioFlota.Size = new System.Drawing.Size(25, 21);
            this.ColorPrecioFlota.TabIndex = 6;
            this.ColorPrecioFlota.Text = "Khaki";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(147, 24);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(81, 15);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "Mayorista:";
            // 
            // ColorPrecioDetalle
            // 
            this.ColorPrecioDetalle.Color = System.Drawing.Color.DarkSeaGreen;
            this.ColorPrecioDetalle.Location = new System.Drawing.Point(50, 17);
            this.ColorPrecioDetalle.Name = "ColorPrecioDetalle";
            this.ColorPrecioDetalle.ReadOnly = true;
            this.ColorPrecioDetalle.Size = new System.Drawing.Size(25, 21);
            this.ColorPrecioDetalle.TabIndex = 5;
            this.ColorPrecioDetalle.Text = "DarkSeaGreen";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(9, 24);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(72, 15);
            this.ultraLabel9.TabIndex = 2;
            this.ultraLabel9.Text = "Detalle:";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(83, 24);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(72, 15);
            this.ultraLabel10.TabIndex = 3;
            this.ultraLabel10.Text = "Flota:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.ultraColorPicker1);
            this.groupBox2.Controls.Add(this.ultraColorPicker2);
            this.groupBox2.Controls.Add(this.ultraLabel19);
            this.groupBox2.Controls.Add(this.ultraColorPicker3);
            this.groupBox2.Controls.Add(this.ultraLabel20);
            this.groupBox2.Controls.Add(this.ultraLabel21);
            this.groupBox2.Location = new System.Drawing.Point(453, 475);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(10, 12);
            this.groupBox2.TabIndex = 70;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tipo de Precio Acordado con el Cliente";
            this.groupBox2.Visible = false;
            // 
            // ultraColorPicker1
            // 
            this.ultraColorPicker1.Color = System.Drawing.Color.LightCoral;
            this.ultraColorPicker1.Location = new System.Drawing.Point(203, 17);
            this.ultraColorPicker1.Name = "ultraColorPicker1";
            this.ultraColorPicker1.ReadOnly = true;
            this.ultraColorPicker1.Size = new System.Drawing.Size(25, 21);
            this.ultraColorPicker1.TabIndex = 7;
            this.ultraColorPicker1.Text = "LightCoral";
            // 
            // ultraColorPicker2
            // 
            this.ultraColorPicker2.Color = System.Drawing.Color.Khaki;
            this.ultraColorPicker2.Location = new System.Drawing.Point(118, 17);
            this.ultraColorPicker2.Name = "ultraColorPicker2";
            this.ultraColorPicker2.ReadOnly = true;
            this.ultraColorPicker2.Size = new System.Drawing.Size(25, 21);
            this.ultraColorPicker2.TabIndex = 6;
            this.ultraColorPicker2.Text = "Khaki";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.Location = new System.Drawing.Point(147, 24);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(81, 15);
            this.ultraLabel19.TabIndex = 4;
            this.ultraLabel19.Text = "Mayorista:";
            // 
            // ultraColorPicker3
            // 
            this.ultraColorPicker3.Color = System.Drawing.Color.DarkSeaGreen;
            this.ultraColorPicker3.Location = new System.Drawing.Point(50, 17);
            this.ultraColorPicker3.Name = "ultraColorPicker3";
            this.ultraColorPicker3.ReadOnly = true;
            this.ultraColorPicker3.Size = new System.Drawing.Size(25, 21);
            this.ultraColorPicker3.TabIndex = 5;
            this.ultraColorPicker3.Text = "DarkSeaGreen";
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.Location = new System.Drawing.Point(9, 24);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(72, 15);
            this.ultraLabel20.TabIndex = 2;
            this.ultraLabel20.Text = "Detalle:";
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.Location = new System.Drawing.Point(83, 24);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(72, 15);
            this.ultraLabel21.TabIndex = 3;
            this.ultraLabel21.Text = "Flota:";
            // 
            // lblestadoPedido
            // 
            this.lblestadoPedido.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColor2 = System.Drawing.Color.LightCoral;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.TextHAlignAsString = "Right";
            appearance13.TextVAlignAsString = "Middle";
            this.lblestadoPedido.Appearance = appearance13;
            this.lblestadoPedido.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblestadoPedido.Location = new System.Drawing.Point(44, 3);
            this.lblestadoPedido.Name = "lblestadoPedido";
            this.lblestadoPedido.Size = new System.Drawing.Size(691, 35);
            this.lblestadoPedido.TabIndex = 71;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox4.Controls.Add(this.cmbListadoConsultaPredefinidas);
            this.ultraGroupBox4.Controls.Add(this.lblTipoListaPrecio);
            this.ultraGroupBox4.Location = new System.Drawing.Point(432, 39);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(303, 100);
            this.ultraGroupBox4.TabIndex = 72;
            this.ultraGroupBox4.Text = "Vistas Rapidas - Listas de Precios Predefinidas";
            // 
            // Tips
            // 
            this.Tips.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.Tips.ToolTipTitle = "Productos Equivalentes";
            // 
            // bkgwCargarListaProductos
            // 
            this.bkgwCargarListaProductos.WorkerReportsProgress = true;
            this.bkgwCargarListaProductos.WorkerSupportsCancellation = true;
            this.bkgwCargarListaProductos.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgwCargarListaProductos_DoWork);
            this.bkgwCargarListaProductos.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkgwCargarListaProductos_RunWorkerCompleted);
            // 
            // bkgwColorearPrimeraLineaProductos
            // 
            this.bkgwColorearPrimeraLineaProductos.WorkerReportsProgress = true;
            this.bkgwColorearPrimeraLineaProductos.WorkerSupportsCancellation = true;
            this.bkgwColorearPrimeraLineaProductos.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundColoreador_DoWork);
            // 
            // lblBarraEstado
            // 
            this.lblBarraEstado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.FontData.SizeInPoints = 8F;
            appearance14.ForeColor = System.Drawing.Color.Green;
            this.lblBarraEstado.Appearance = appearance14;
            this.lblBarraEstado.Location = new System.Drawing.Point(124, 555);
            this.lblBarraEstado.Name = "lblBarraEstado";
            this.lblBarraEstado.Size = new System.Drawing.Size(389, 44);
            this.lblBarraEstado.TabIndex = 74;
            // 
            // bkgwCargarListaProductosEquivalentes
            // 
            this.bkgwCargarListaProductosEquivalentes.WorkerReportsProgress = true;
            this.bkgwCargarListaProductosEquivalentes.WorkerSupportsCancellation = true;
            this.bkgwCargarListaProductosEquivalentes.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgwProductosEquivalentes_DoWork);
            // 
            // bkPintarEquivalentes
            // 
            this.bkPintarEquivalentes.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkPintarEquivalentes_DoWork);
            // 
            // imgLoading
            // 
            this.imgLoading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgLoading.Image = global::Mayoreo.Properties.Resources.loading_gif_animation1;
            this.imgLoading.Location = new System.Drawing.Point(350, 272);
            this.imgLoading.Name = "imgLoading";
            this.imgLoading.Size = new System.Drawing.Size(40, 38);
            this.imgLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgLoading.TabIndex = 73;
            this.imgLoading.TabStop = false;
            // 
            // ultraPictureBox1
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.ultraPictureBox1.Appearance = appearance15;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(3, 3);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(146, 35);
            this.ultraPictureBox1.TabIndex = 0;
            // 
            // cmbListadoConsultaPredefinidas
            // 
            this.cmbListadoConsultaPredefinidas.CheckedListSettings.CheckStateMember = "";
            this.cmbListadoConsultaPredefinidas.DataMember = "querys_definidos";
            this.cmbListadoConsultaPredefinidas.DataSource = this.dsConsultas1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Listado";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(463, 0);
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.cmbListadoConsultaPredefinidas.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbListadoConsultaPredefinidas.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.cmbListadoConsultaPredefinidas.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.cmbListadoConsultaPredefinidas.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.cmbListadoConsultaPredefinidas.DisplayMember = "descripcionquery";
            this.cmbListadoConsultaPredefinidas.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbListadoConsultaPredefinidas.Location = new System.Drawing.Point(18, 36);
            this.cmbListadoConsultaPredefinidas.Name = "cmbListadoConsultaPredefinidas";
            this.cmbListadoConsultaPredefinidas.NullText = "( Todos los Productos )";
            this.cmbListadoConsultaPredefinidas.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbListadoConsultaPredefinidas.Size = new System.Drawing.Size(272, 22);
            this.cmbListadoConsultaPredefinidas.TabIndex = 3;
            this.cmbListadoConsultaPredefinidas.ValueMember = "query";
            this.cmbListadoConsultaPredefinidas.ValueChanged += new System.EventHandler(this.cmbListadoConsultaPredefinidas_ValueChanged);
            // 
            // dsConsultas1
            // 
            this.dsConsultas1.DataSetName = "dsConsultas";
            this.dsConsultas1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grdDetalle
            // 
            this.grdDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetalle.DataMember = "ListaPrecio";
            this.grdDetalle.DataSource = this.dsConsultas1;
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdDetalle.DisplayLayout.Appearance = appearance16;
            this.grdDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn3.Header.Caption = "Codigo Producto";
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(123, 24);
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn4.Header.Caption = "OEM";
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(74, 24);
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn5.Header.Caption = "Descripción de Producto";
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(153, 24);
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance17.TextHAlignAsString = "Right";
            ultraGridColumn6.CellAppearance = appearance17;
            ultraGridColumn6.Header.Caption = "Inv.";
            ultraGridColumn6.Header.VisiblePosition = 3;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(37, 24);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Header.Caption = "Precio Mayorista";
            ultraGridColumn7.Header.VisiblePosition = 4;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.Caption = "Precio";
            ultraGridColumn8.Header.VisiblePosition = 5;
            ultraGridColumn8.Hidden = true;
            appearance18.TextHAlignAsString = "Right";
            ultraGridColumn9.CellAppearance = appearance18;
            ultraGridColumn9.Format = "L #,##0.00";
            ultraGridColumn9.Header.Caption = "Precio Venta";
            ultraGridColumn9.Header.VisiblePosition = 6;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(79, 24);
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Currency;
            appearance19.TextHAlignAsString = "Right";
            ultraGridColumn10.CellAppearance = appearance19;
            ultraGridColumn10.Format = "#,##0";
            ultraGridColumn10.Header.Caption = "Cantidad";
            ultraGridColumn10.Header.VisiblePosition = 7;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(53, 24);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerNonNegativeWithSpin;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn11.Header.Caption = "Marca";
            ultraGridColumn11.Header.VisiblePosition = 8;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(63, 24);
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance20.FontData.BoldAsString = "True";
            appearance20.TextHAlignAsString = "Right";
            ultraGridColumn12.CellAppearance = appearance20;
            ultraGridColumn12.Format = "L #,##0.00";
            ultraGridColumn12.Header.Caption = "Subtotal";
            ultraGridColumn12.Header.VisiblePosition = 9;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 16;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(87, 24);
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn13.Header.VisiblePosition = 10;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 11;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 12;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 13;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.VisiblePosition = 14;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn18.Header.Caption = "Info";
            ultraGridColumn18.Header.VisiblePosition = 16;
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn18.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(22, 0);
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn18.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn20.Header.VisiblePosition = 15;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 17;
            ultraGridColumn21.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            ultraGridColumn22.Header.VisiblePosition = 0;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.Width = 58;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn23.Header.Caption = "Código Producto";
            ultraGridColumn23.Header.VisiblePosition = 1;
            ultraGridColumn23.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn23.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn23.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(118, 0);
            ultraGridColumn23.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn23.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn23.Width = 85;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn24.Header.Caption = "OEM";
            ultraGridColumn24.Header.VisiblePosition = 2;
            ultraGridColumn24.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn24.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn24.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(78, 0);
            ultraGridColumn24.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn24.Width = 51;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn25.Header.Caption = "Descripción";
            ultraGridColumn25.Header.VisiblePosition = 3;
            ultraGridColumn25.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn25.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn25.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(142, 0);
            ultraGridColumn25.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn25.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn25.Width = 51;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance21.TextHAlignAsString = "Right";
            ultraGridColumn26.CellAppearance = appearance21;
            ultraGridColumn26.Header.Caption = "Inv.";
            ultraGridColumn26.Header.VisiblePosition = 4;
            ultraGridColumn26.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn26.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn26.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(45, 0);
            ultraGridColumn26.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn26.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn27.Header.VisiblePosition = 5;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 51;
            ultraGridColumn28.Header.VisiblePosition = 6;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.Width = 51;
            appearance22.TextHAlignAsString = "Right";
            ultraGridColumn29.CellAppearance = appearance22;
            ultraGridColumn29.Format = "L #,##0.00";
            ultraGridColumn29.Header.Caption = "Precio Venta";
            ultraGridColumn29.Header.VisiblePosition = 7;
            ultraGridColumn29.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn29.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn29.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(68, 0);
            ultraGridColumn29.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn29.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn29.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Currency;
            ultraGridColumn29.Width = 51;
            ultraGridColumn30.Header.Caption = "Cantidad";
            ultraGridColumn30.Header.VisiblePosition = 8;
            ultraGridColumn30.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn30.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn30.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(52, 0);
            ultraGridColumn30.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn30.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn30.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerNonNegativeWithSpin;
            ultraGridColumn30.Width = 51;
            ultraGridColumn31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn31.Header.Caption = "Marca";
            ultraGridColumn31.Header.VisiblePosition = 9;
            ultraGridColumn31.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn31.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn31.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(72, 0);
            ultraGridColumn31.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn31.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn31.Width = 51;
            ultraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance23.FontData.BoldAsString = "True";
            appearance23.TextHAlignAsString = "Right";
            ultraGridColumn32.CellAppearance = appearance23;
            ultraGridColumn32.Format = "L #,##0.00";
            ultraGridColumn32.Header.Caption = "Subtotal";
            ultraGridColumn32.Header.VisiblePosition = 10;
            ultraGridColumn32.RowLayoutColumnInfo.OriginX = 16;
            ultraGridColumn32.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn32.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(74, 0);
            ultraGridColumn32.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn32.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn32.Width = 51;
            ultraGridColumn33.Header.VisiblePosition = 11;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn33.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn33.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn33.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn33.Width = 51;
            ultraGridColumn34.Header.VisiblePosition = 12;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.RowLayoutColumnInfo.OriginX = 16;
            ultraGridColumn34.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn34.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn34.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn34.Width = 51;
            ultraGridColumn35.Header.VisiblePosition = 13;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn36.Header.VisiblePosition = 14;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn37.Header.Caption = "Info";
            ultraGridColumn37.Header.VisiblePosition = 15;
            ultraGridColumn37.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn37.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn37.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(23, 0);
            ultraGridColumn37.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn37.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn37.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37});
            ultraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            appearance24.BackColor = System.Drawing.SystemColors.HotTrack;
            appearance24.BackColor2 = System.Drawing.SystemColors.HotTrack;
            appearance24.ForeColor = System.Drawing.Color.White;
            this.grdDetalle.DisplayLayout.Override.ActiveRowAppearance = appearance24;
            this.grdDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdDetalle.Location = new System.Drawing.Point(4, 144);
            this.grdDetalle.Name = "grdDetalle";
            this.grdDetalle.Size = new System.Drawing.Size(731, 328);
            this.grdDetalle.TabIndex = 0;
            this.grdDetalle.Text = "Detalle de Pedido";
            this.grdDetalle.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalle_AfterCellUpdate);
            this.grdDetalle.AfterPerformAction += new Infragistics.Win.UltraWinGrid.AfterUltraGridPerformActionEventHandler(this.grdDetalle_AfterPerformAction);
            this.grdDetalle.Enter += new System.EventHandler(this.grdDetalle_Enter);
            this.grdDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetalle_KeyDown);
            this.grdDetalle.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdDetalle_AfterRowUpdate);
            this.grdDetalle.AfterRowActivate += new System.EventHandler(this.grdDetalle_AfterRowActivate);
            this.grdDetalle.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalle_CellChange);
            this.grdDetalle.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.grdDetalle_MouseEnterElement);
            this.grdDetalle.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.grdDetalle_DoubleClickCell);
            this.grdDetalle.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdDetalle_BeforeCellUpdate);
            // 
            // frmListaPrecio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 603);
            this.Controls.Add(this.lblBarraEstado);
            this.Controls.Add(this.imgLoading);
            this.Controls.Add(this.ultraGroupBox4);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.lblestadoPedido);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.cmdLimpiarCantidades);
            this.Controls.Add(this.txtValorImpuestoISV);
            this.Controls.Add(this.opTipoPrecio);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.txtCantidadItems);
            this.Controls.Add(this.txtCantidadProductos);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.cmdAceptar);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.grdDetalle);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "frmListaPrecio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lista de Precios";
            this.Load += new System.EventHandler(this.frmListaPrecio_Load);
            this.Activated += new System.EventHandler(this.frmListaPrecio_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltroSecundario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadProductos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCalculoTotales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtISV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opTipoPrecio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorImpuestoISV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opOpcionVisualizacionListado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.opFiltroInventario)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColorPrecioMayorista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorPrecioFlota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorPrecioDetalle)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPicker1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPicker2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPicker3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbListadoConsultaPredefinidas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultas1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region CARGAR INFORMACIÓN A UTILIZAR EN EL FORMULARIO
        /// <summary>
        /// Step 3: replaces querys_definidos, which holds the combo's entries, and querys_detalle,
        /// which holds the per-query patterns that CambiarOpcionesFiltrado reads. It uses a
        /// connection of its own, opened and closed here, and runs on the load worker, updating
        /// lblBarraEstado from that thread.
        /// </summary>
        private void CargarQuerys()
        {
            lblBarraEstado.Text = "Paso 3 de 4: Cargando Listado de Consultas Predefinidas...";

            PgSqlConnection loConnection = new PgSqlConnection(psConnection.ConnectionString);
            // The password is copied across separately from the connection string before opening.
            loConnection.Password =psConnection.Password;
            loConnection.Open();
            PgSqlDataAdapter loAdapter = new PgSqlDataAdapter(@"SELECT 
                              query,
                              query as  descripcionquery
                            FROM 
                              funciones.querybuilder_consultas_predefinidas  union
                             
                            select null,
                                   '( Todos los Productos )'  
                            order by query", loConnection);

            // Clearing before each Fill makes a repeated call replace the rows instead of adding
            // to them.
            this.dsConsultas1.querys_definidos.Clear();
            loAdapter.Fill(this.dsConsultas1.querys_definidos);

            loAdapter = new PgSqlDataAdapter(@"SELECT 
                          query,
                          codigoproducto_like,
                          marca_like,
                          descripcion_like,
                          oem_like
                        FROM 
                          funciones.querybuilder_consultas_predefinidas_detalle  order by query, id", loConnection);

            this.dsConsultas1.querys_detalle.Clear();
            loAdapter.Fill(this.dsConsultas1.querys_detalle);
            loConnection.Close();
            lblBarraEstado.Text = "Paso 3 de 4: Cargando Listado de Consultas Predefinidas...Hecho";
        }

        /// <summary>
        /// Repaints every top-level row according to its facturable flag. For facturable rows it
        /// also paints the price cell in the current type's colour, and applies the same styles to
        /// their equivalents. It changes appearance only; backgroundColoreador_DoWork paints the
        /// same top-level styles but also sets prices and leaves child rows alone.
        /// </summary>
        private void ColorearFilasFacturables()
        {
            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                // The cast requires facturable to hold a bool; a DBNull there throws.
                if (!(bool)row.Cells["facturable"].Value)
                {
                    row.Appearance.BackColor = Color.LightGray;
                    row.Appearance.ForeColor = Color.Transparent;
                    row.Appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
                    row.Cells["codigoproducto"].Appearance.ForeColor = Color.Black;
                    row.Cells["descripcion"].Appearance.ForeColor = Color.Black;
                    row.Cells["codigoproducto"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    row.Cells["descripcion"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    // A disabled row can't be entered or edited, so the user can't order
                    // non-facturable products.
                    row.Activation = Activation.Disabled;

                }
                else
                {
                    // Only the price-cell colour depends on the type; for any other TipoPrecio
                    // value that cell keeps its current colour.
                    switch ((TipoPrecio)opTipoPrecio.Value)
                    {
                        case TipoPrecio.Flota:
                            row.Cells["precioventa"].Appearance.BackColor = ColorPrecioFlota.Color;

                            break;
                        case TipoPrecio.Mayorista:
                            row.Cells["precioventa"].Appearance.BackColor = ColorPrecioMayorista.Color;

                            break;
                        default:
                            break;
                    }

                    row.Cells["inventario"].Appearance.ForeColor = Color.Blue;
                    row.Cells["cantidadpedido"].Appearance.FontData.Bold = DefaultableBoolean.True;

                    // ChildBands[0] is the equivalents band. Its rows come from
                    // ListaPrecioEquivalentes, which bkgwProductosEquivalentes_DoWork fills, so
                    // before step 2 this loop has nothing to paint.
                    if ((bool)row.Cells["tiene_equivalentes"].Value)
                    {

                        foreach (UltraGridRow subRow in row.ChildBands[0].Rows)
                        {
                            switch ((TipoPrecio)opTipoPrecio.Value)
                            {
                                case TipoPrecio.Flota:
                                    subRow.Cells["precioventa"].Appearance.BackColor = ColorPrecioFlota.Color;

                                    break;
                                case TipoPrecio.Mayorista:
                                    subRow.Cells["precioventa"].Appearance.BackColor = ColorPrecioMayorista.Color;

                                    break;
                                default:
                                    break;
                            }

                            subRow.Cells["inventario"].Appearance.ForeColor = Color.Blue;
                            subRow.Cells["cantidadpedido"].Appearance.FontData.Bold = DefaultableBoolean.True;
                        }
                    }
                }
            }

        }
       
        /// <summary>
        /// Resets the order. Every product and equivalent gets quantity 0, subtotal 0 and the
        /// current type's list price as its sale price, and then totals are recomputed once.
        /// Example: a mayorista line with quantity 4 at 120.00 ends with quantity 0, subtotal 0 and
        /// precioventa equal to its preciomayorista.
        /// </summary>
        private void CambiarPreciosProducto()
        {

            // Grid events are off during the loop. BeforeCellUpdate therefore can't cancel these
            // writes, so non-facturable rows are reset too, and AfterCellUpdate doesn't recompute
            // subtotal and totals for every cell written.
            grdDetalle.EventManager.SetEnabled(EventGroups.AllEvents, false);
            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                row.Cells["cantidadpedido"].Value = 0;
                row.Cells["subtotal"].Value = 0;

                switch ((TipoPrecio)opTipoPrecio.Value)
                {
                    case TipoPrecio.Flota:
                        row.Cells["precioventa"].Value = row.Cells["precioflota"].Value;

                        break;
                    case TipoPrecio.Mayorista:
                        row.Cells["precioventa"].Value = row.Cells["preciomayorista"].Value;

                        break;
                }

                // Equivalents are reset the same way, so their quantities and prices follow the
                // parent's price type.
                if ((bool)row.Cells["tiene_equivalentes"].Value)
                {
                    foreach (UltraGridRow subRow in row.ChildBands[0].Rows)
                    {
                        subRow.Cells["cantidadpedido"].Value = 0;
                        subRow.Cells["subtotal"].Value = 0;

                        switch ((TipoPrecio)opTipoPrecio.Value)
                        {
                            case TipoPrecio.Flota:
                                subRow.Cells["precioventa"].Value = subRow.Cells["precioflota"].Value;

                                break;
                            case TipoPrecio.Mayorista:
                                subRow.Cells["precioventa"].Value = subRow.Cells["preciomayorista"].Value;

                                break;
                        }

                    }

                }
            }

            // Events must be back on before leaving; otherwise later user edits would neither be
            // validated nor totalled.
            grdDetalle.EventManager.SetEnabled(EventGroups.AllEvents, true);

            // One recompute after the loop replaces the per-cell ones that the disabled events
            // skipped.
            this.RecalcularTotales();

        }

        /// <summary>
        /// Step 1: reloads ListaPrecio from the price-list function for the current price type on a
        /// connection of its own, then hands off to the colouring worker. It runs on
        /// bkgwCargarListaProductos.
        /// </summary>
        private void CargarListaProductos()
        {

            lblBarraEstado.Text = "Paso 1 de 4: Cargando Listado de Productos...";

            PgSqlConnection loConnection = new PgSqlConnection(psConnection.ConnectionString);
            // btrim strips the spaces around codigoproducto. The column names must stay those of
            // the ListaPrecio table, because Fill maps result columns to table columns by name.
            String csSqlQuery = @"select  btrim(codigoproducto) as codigoproducto,
	                               oem,
	                               descripcion,	   
	                               inventario,	  
		                           precioflota,
                                   preciomayorista,
		                           precioventa,
		                           cantidadpedido,
  	                               marca,
                                   subtotal,
                                   facturable,
                                   texto,
                                   tiene_equivalentes,
                                   oemsecundarios,
                                   ti,
                                   iti
                          from mayoreo.sp_devuelve_lista_precio_para_pedidos_de_venta (:tipoprecio)";

            loConnection.Password = psConnection.Password;
            loConnection.Open();
            Devart.Data.PostgreSql.PgSqlDataAdapter loAdapter = new PgSqlDataAdapter(csSqlQuery, loConnection);
            // The price type is sent as an integer taken from opTipoPrecio, so the server returns
            // that type's list.
            loAdapter.SelectCommand.Parameters.Add("tipoprecio", PgSqlType.Int).Value = opTipoPrecio.Value;

            // Clearing first means a reload replaces the whole list rather than merging into it.
            this.dsConsultas1.ListaPrecio.Clear();
            loAdapter.Fill(this.dsConsultas1.ListaPrecio);

            lblBarraEstado.Text = "Paso 1 de 4: Cargando Listado de Productos...Hecho!";
            loConnection.Close();

            // The colouring worker runs while the load worker goes on to CargarQuerys;
            // bkgwCargarListaProductos_DoWork waits for it before starting step 2.
            if (!bkgwCargarListaProductos.CancellationPending)
            {
                bkgwColorearPrimeraLineaProductos.RunWorkerAsync();
            }
        }
         #endregion
        /// <summary>
        /// The secondary filter accepts input only while the primary filter has a value. Clearing
        /// the primary makes the secondary read-only but keeps its text; CambiarOpcionesFiltrado
        /// then ignores that text, because it reads the secondary only inside the primary's branch.
        /// </summary>
        private void txtFiltro_ValueChanged(object sender, EventArgs e)
        {
            if (txtFiltro.Value != null && txtFiltro.Value != DBNull.Value)
            {
                txtFiltroSecundario.ReadOnly = false;

            }
            else
            {
                txtFiltroSecundario.ReadOnly = true;
            }
            CambiarOpcionesFiltrado();
        }

        /// <summary>
        /// Rebuilds band 0's filters from the selected predefined query, the inventory option and
        /// the two text boxes, and adds the text conditions to the equivalents band as well. All
        /// filter controls call this after every change.
        /// </summary>
        private void CambiarOpcionesFiltrado()
        {
            // Band 0 starts each rebuild with no conditions, and its columns are combined with
            // And.
            grdDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
            grdDetalle.DisplayLayout.Bands[0].ColumnFilters.LogicalOperator = FilterLogicalOperator.And;

            if (cmbListadoConsultaPredefinidas.Value != DBNull.Value && cmbListadoConsultaPredefinidas.Value != null)
            {
                foreach (Mayoreo.Datasets.dsConsultas.querys_detalleRow row in dsConsultas1.querys_detalle.Rows)
                {

                    if (row.query == cmbListadoConsultaPredefinidas.Value.ToString())
                    {
                        string sCodigoProducto = "";
                        string sOEM = "";
                        string sDescripcion = "";
                        string sMarca = "";
                        // A typed-row property throws when its column is DBNull, so each read has
                        // its own try. A null pattern stays "" and adds no condition for that
                        // column.
                        try
                        {
                            sCodigoProducto = row.codigoproducto_like;
                        }
                        catch (Exception)
                        {

                        }
                        try
                        {
                            sOEM = row.oem_like;
                        }
                        catch (Exception)
                        {

                        }

                        try
                        {
                            sDescripcion = row.descripcion_like;
                        }
                        catch (Exception)
                        {

                        }

                        try
                        {
                            sMarca = row.marca_like;
                        }
                        catch (Exception)
                        {

                        }

                        if (sCodigoProducto != "")
                        {
                            // Across all detail rows of the selected query, conditions on the same
                            // column are joined with Or, and different columns are joined with the
                            // band's And. Example: detail rows with codes AB and CD keep codes
                            // starting with AB or CD. One row with code AB plus one with brand X
                            // keeps only codes starting with AB whose brand contains X. Codes use
                            // Like with a trailing * (a prefix match); the other columns use
                            // Contains.
                            grdDetalle.DisplayLayout.Bands[0].ColumnFilters["codigoproducto"].FilterConditions.Add(FilterComparisionOperator.Like, sCodigoProducto + "*");
                            grdDetalle.DisplayLayout.Bands[0].ColumnFilters["codigoproducto"].LogicalOperator = FilterLogicalOperator.Or;
                        }

                        if (sOEM != "")
                        {
                            grdDetalle.DisplayLayout.Bands[0].ColumnFilters["oem"].FilterConditions.Add(FilterComparisionOperator.Contains, sOEM);
                            grdDetalle.DisplayLayout.Bands[0].ColumnFilters["oem"].LogicalOperator = FilterLogicalOperator.Or;
                        }


                        if (sMarca != "")
                        {
                            grdDetalle.DisplayLayout.Bands[0].ColumnFilters["marca"].FilterConditions.Add(FilterComparisionOperator.Contains, sMarca);
                            grdDetalle.DisplayLayout.Bands[0].ColumnFilters["marca"].LogicalOperator = FilterLogicalOperator.Or;
                        }
                        if (sDescripcion != "")
                        {
                            grdDetalle.DisplayLayout.Bands[0].ColumnFilters["descripcion"].FilterConditions.Add(FilterComparisionOperator.Contains, sDescripcion);
                            grdDetalle.DisplayLayout.Bands[0].ColumnFilters["descripcion"].LogicalOperator = FilterLogicalOperator.Or;
                        }
                    }
                }
            }

            // Value 0 keeps rows with inventario above 0, value 1 keeps inventario at or below 0,
            // and 2 or any other value adds no condition. The cast needs an int Value, which the
            // designer's DataValues provide.
            switch ((int)opFiltroInventario.Value)
            {
                case 0:
                    grdDetalle.DisplayLayout.Bands[0].ColumnFilters["inventario"].FilterConditions.Add(FilterComparisionOperator.GreaterThan, 0);
                    break;
                case 1:

                    grdDetalle.DisplayLayout.Bands[0].ColumnFilters["inventario"].FilterConditions.Add(FilterComparisionOperator.LessThanOrEqualTo, 0);
                    break;
                case 2:
                    break;
                default:
                    break;
            }

            // The primary text is matched against the texto column of both the product band and
            // the equivalents band (Bands[1]).
            if (txtFiltro.Value != DBNull.Value && txtFiltro.Value != null)
            {
                grdDetalle.DisplayLayout.Bands[0].ColumnFilters["texto"].FilterConditions.Add(FilterComparisionOperator.Contains, txtFiltro.Value);
                grdDetalle.DisplayLayout.Bands[0].ColumnFilters["texto"].LogicalOperator = FilterLogicalOperator.And;
                grdDetalle.DisplayLayout.Bands[1].ColumnFilters["texto"].FilterConditions.Add(FilterComparisionOperator.Contains, txtFiltro.Value);
                grdDetalle.DisplayLayout.Bands[1].ColumnFilters["texto"].LogicalOperator = FilterLogicalOperator.And;
                // The secondary text is a second Contains on the same column, joined with And, so
                // both must appear: abc plus xyz keeps only rows whose texto holds both.
                if (txtFiltroSecundario.Value != DBNull.Value && txtFiltroSecundario.Value != null)
                {
                    grdDetalle.DisplayLayout.Bands[0].ColumnFilters["texto"].FilterConditions.Add(FilterComparisionOperator.Contains, txtFiltroSecundario.Value);
                    grdDetalle.DisplayLayout.Bands[0].ColumnFilters["texto"].LogicalOperator = FilterLogicalOperator.And;
                    grdDetalle.DisplayLayout.Bands[1].ColumnFilters["texto"].FilterConditions.Add(FilterComparisionOperator.Contains, txtFiltroSecundario.Value);
                    grdDetalle.DisplayLayout.Bands[1].ColumnFilters["texto"].LogicalOperator = FilterLogicalOperator.And;
                }
            }
        }

        /// <summary>
        /// Reapplies the filters and returns focus to the primary filter box.
        /// </summary>
        private void opTipoFiltro_ValueChanged(object sender, EventArgs e)
        {
            CambiarOpcionesFiltrado();
            this.txtFiltro.Focus();
        }

        /// <summary>
        /// Keeps subtotal equal to quantity × sale price whenever either cell changes, then
        /// refreshes the totals.
        /// </summary>
        private void grdDetalle_AfterCellUpdate(object sender, CellEventArgs e)
        {

            switch (e.Cell.Column.Key)
            {
                case "precioventa":
                case "cantidadpedido":
                    // Events are off while subtotal is written, so that write doesn't raise
                    // cell-update events of its own.
                    this.grdDetalle.EventManager.SetEnabled(EventGroups.AllEvents, false);
                    // Example: quantity 3 at price 125.50 gives 376.50. Convert.ToInt32 would
                    // throw on a DBNull quantity; BeforeCellUpdate refuses null quantities and
                    // prices on facturable rows, which are the only rows a user can edit.
                    e.Cell.Row.Cells["subtotal"].Value = Convert.ToInt32(e.Cell.Row.Cells["cantidadpedido"].Value) * Convert.ToDecimal(e.Cell.Row.Cells["precioventa"].Value);
                    this.grdDetalle.EventManager.SetEnabled(EventGroups.AllEvents, true);
                    RecalcularTotales();

                    break;
            }
        }

        /// <summary>
        /// Sums the subtotals of all products and their equivalents. A line counts as a product
        /// only when its subtotal is positive, and only those lines add their quantities to the
        /// item count; tax and total are derived from the sum. It walks grdDetalle.Rows, which also
        /// holds rows the current filter hides, so hidden lines still count.
        /// </summary>
        public void RecalcularTotales()
        {
            decimal TotalSubTotal = 0;
            decimal TotalISV = 0;
            decimal TotalGeneral = 0;
            int TotalProductos = 0;
            int TotalItems = 0;

     
                foreach (UltraGridRow row in this.grdDetalle.Rows)
                {
                    string sTextoSubTotal = row.Cells["subtotal"].Value.ToString();
                    string sTextoCantidadPedido = row.Cells["cantidadpedido"].Value.ToString();

                    // subtotal must be non-null: a DBNull prints as "" and Convert.ToDecimal("")
                    // throws. An empty quantity, by contrast, is taken as 0.
                    decimal dSubtotalRow = Convert.ToDecimal(sTextoSubTotal.Trim());
                    int iCantidadPedido = 0;

                    if (sTextoCantidadPedido != "")
                    {
                        iCantidadPedido = Convert.ToInt32(sTextoCantidadPedido);
                    }
                    else
                    {
                        iCantidadPedido = 0;
                    }

                    TotalSubTotal += dSubtotalRow;
                    // Example: line A with quantity 2 at 50 has subtotal 100 and adds 1 product
                    // and 2 items. Line B with quantity 1 at price 0 has subtotal 0 and adds to
                    // neither count.
                    if (dSubtotalRow > 0)
                    {
                        TotalProductos++;
                        TotalItems += iCantidadPedido;
                    }

                    // Each equivalent with a positive subtotal counts as a separate product, in
                    // the same totals as its parent.
                    if ((bool)row.Cells["tiene_equivalentes"].Value)
                    {
                        foreach (UltraGridRow childRow in row.ChildBands[0].Rows)
                        {
                            sTextoSubTotal = childRow.Cells["subtotal"].Value.ToString();
                            sTextoCantidadPedido = childRow.Cells["cantidadpedido"].Value.ToString();

                            dSubtotalRow = Convert.ToDecimal(sTextoSubTotal.Trim());
                            iCantidadPedido = 0;

                            if (sTextoCantidadPedido != "")
                            {
                                iCantidadPedido = Convert.ToInt32(sTextoCantidadPedido);
                            }
                            else
                            {
                                iCantidadPedido = 0;
                            }


                            TotalSubTotal += dSubtotalRow;
                            if (dSubtotalRow > 0)
                            {
                                TotalProductos++;
                                TotalItems += iCantidadPedido;
                            }

                        }
                    }

                }
          

            // Tax is the rate's percent of the subtotal, rounded to 2 decimals with Math.Round's
            // default round-half-to-even rule. Example: 100.00 at a rate of 15 gives 15.00 and a
            // total of 115.00; an exact half cent such as 0.125 becomes 0.12.
            TotalISV = Math.Round((TotalSubTotal * (Convert.ToDecimal(txtValorImpuestoISV.Value) / 100)), 2);
            TotalGeneral = TotalSubTotal + TotalISV;
            // Writing txtTotal raises txtTotal_ValueChanged, which enables or disables cmdAceptar
            // accordingly.
            this.txtSubTotal.Value = TotalSubTotal;
            this.txtISV.Value = TotalISV;
            this.txtTotal.Value = TotalGeneral;
            this.txtCantidadItems.Value = TotalItems;
            this.txtCantidadProductos.Value = TotalProductos;

        }

        private void grdDetalle_CellChange(object sender, CellEventArgs e)
        {

        }

        /// <summary>
        /// cmdAceptar is enabled only for a total above zero, so an order with nothing priced
        /// leaves it disabled.
        /// </summary>
        private void txtTotal_ValueChanged(object sender, EventArgs e)
        {
            if (Convert.ToDecimal(txtTotal.Value ) >0)
            { cmdAceptar.Enabled = true;}
            else
            { cmdAceptar.Enabled = false; }
        }

        /// <summary>
        /// Relabels the form for the price type and repaints the rows. It sets no prices; that is
        /// done by CambiarPreciosProducto and by the colouring worker.
        /// </summary>
        private void opTipoPrecio_ValueChanged(object sender, EventArgs e)
        {

            switch ((TipoPrecio)opTipoPrecio.Value)
            {
                case TipoPrecio.Flota:
                    lblTipoListaPrecio.Text = "**Mostrando Listado de Precios para Flota";
                    // The banner's gradient ends in the type's colour, taken from the hidden
                    // colour pickers.
                    this.lblestadoPedido.Appearance.BackColor2 = ColorPrecioFlota.Color;
                    this.lblestadoPedido.Text = "Lista de Precio para Cliente Flota.";
                    break;
                case TipoPrecio.Mayorista:
                    lblTipoListaPrecio.Text = "**Mostrando Listado de Precios para Mayorista";

                    this.lblestadoPedido.Appearance.BackColor2 = ColorPrecioMayorista.Color;
                    this.lblestadoPedido.Text = "Lista de Precio para Cliente Mayorista.";
                    break;
                default:
                    break;
            }
            this.ColorearFilasFacturables();
        }

        /// <summary>
        /// Keyboard flow for entering an order. Shift+Tab steps backward and Enter steps forward
        /// between the price and quantity cells, skipping non-facturable rows. Ctrl+Enter moves to
        /// the buttons, and other keys go to the function-key handler. Plain Tab is left to the
        /// grid.
        /// </summary>
        private void grdDetalle_KeyDown(object sender, KeyEventArgs e)
        {

            switch (e.KeyCode)
            {

                // Escape is handled by doing nothing; it is not passed on to the function-key
                // handler.
                case Keys.Escape:
                    break;

                case Keys.Tab:
                    if (e.Shift)
                    {
                        if (this.grdDetalle.ActiveRow != null)
                        {
                            // From price, go to the same row's quantity. From quantity or any
                            // other cell, go to the previous row's price. With no active cell the
                            // key is "", and the default case applies.
                            switch (grdDetalle.ActiveCell != null ? grdDetalle.ActiveCell.Column.Key : "")
                            {
                                case "precioventa":
                                    this.grdDetalle.ActiveRow.Activate();
                                    this.grdDetalle.ActiveRow.Cells["cantidadpedido"].Activate();
                                    this.grdDetalle.PerformAction(UltraGridAction.EnterEditMode);
                                    break;
                                case "cantidadpedido":
                                    this.grdDetalle.PerformAction(UltraGridAction.PrevRow);
                                    this.grdDetalle.ActiveRow.Activate();
                                    this.grdDetalle.ActiveRow.Cells["precioventa"].Activate();
                                    this.grdDetalle.PerformAction(UltraGridAction.EnterEditMode);
                                    break;
                                default:
                                    this.grdDetalle.PerformAction(UltraGridAction.PrevRow);
                                    this.grdDetalle.ActiveRow.Activate();
                                    this.grdDetalle.ActiveRow.Cells["precioventa"].Activate();
                                    this.grdDetalle.PerformAction(UltraGridAction.EnterEditMode);
                                    break;
                            }

                            // Recursing with the same key skips non-facturable rows. VisibleIndex
                            // > 0 stops the recursion at the first visible row even when that row
                            // isn't facturable.
                            if (this.grdDetalle.ActiveRow.VisibleIndex > 0 && !(bool)this.grdDetalle.ActiveRow.Cells["facturable"].Value)
                            {
                                grdDetalle_KeyDown(sender, new KeyEventArgs(Keys.Tab | Keys.Shift));
                            }

                            // Keeps the grid from also handling this Shift+Tab after the custom
                            // move.
                            e.SuppressKeyPress = true;
                        }
                    }
                    break;
                case Keys.Enter:

                    // Ctrl+Enter leaves the grid instead: to cmdAceptar when it is enabled,
                    // otherwise to cmdCancelar.
                    if (!e.Control)
                    {

                        if (this.grdDetalle.ActiveRow != null)
                        {
                            if (this.grdDetalle.ActiveCell != null)
                            {
                                // False once the quantity of the grid's last visible row, which
                                // may be an equivalent, has no next row to go to.
                                bool bAvanzo = true;
                                switch (grdDetalle.ActiveCell.Column.Key)
                                {
                                    case "precioventa":

                                        this.grdDetalle.PerformAction(UltraGridAction.ExitEditMode);
                                        this.grdDetalle.ActiveRow.Activate();
                                        this.grdDetalle.ActiveRow.Cells["cantidadpedido"].Activate();
                                        this.grdDetalle.PerformAction(UltraGridAction.EnterEditMode);
                                        break;
                                    case "cantidadpedido":
                                        // PerformAction returns false when there is no next row;
                                        // the active row then stays where it is and its price cell
                                        // is entered.
                                        bAvanzo = this.grdDetalle.PerformAction(UltraGridAction.NextRow);
                                        this.grdDetalle.ActiveRow.Activate();
                                        this.grdDetalle.ActiveRow.Cells["precioventa"].Activate();
                                        this.grdDetalle.PerformAction(UltraGridAction.EnterEditMode);
                                        break;
                                    default:
                                        this.grdDetalle.ActiveRow.Activate();
                                        this.grdDetalle.ActiveRow.Cells["cantidadpedido"].Activate();
                                        this.grdDetalle.PerformAction(UltraGridAction.EnterEditMode);
                                        break;
                                }

                                // Repeats the Enter step while the row reached is not facturable,
                                // so those rows are stepped over, up to the last row.
                                if (bAvanzo && this.grdDetalle.ActiveRow.VisibleIndex != this.grdDetalle.Rows.VisibleRowCount - 1 && !(bool)this.grdDetalle.ActiveRow.Cells["facturable"].Value)
                                {

                                    this.grdDetalle_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                                }
                            }
                            else
                            {
                                // A row is active but no cell is: editing starts on that row's
                                // quantity.
                                grdDetalle.ActiveCell = this.grdDetalle.ActiveRow.Cells["cantidadpedido"];
                                this.grdDetalle.ActiveRow.Activate();
                                this.grdDetalle.ActiveRow.Cells["cantidadpedido"].Activate();
                                this.grdDetalle.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }
                        else
                        {
                            // With no active row, editing starts on the price cell of the grid's
                            // last row; an empty grid is left alone.
                            if (this.grdDetalle.Rows.Count > 0)
                            {

                                this.grdDetalle.PerformAction(UltraGridAction.LastRowInGrid);

                                this.grdDetalle.ActiveRow.Activate();
                                this.grdDetalle.ActiveRow.Cells["precioventa"].Activate();
                                this.grdDetalle.PerformAction(UltraGridAction.EnterEditMode);

                            }
                        }

                    }
                    else
                    {
                        if (cmdAceptar.Enabled)
                        {
                            cmdAceptar.Focus();
                        }
                        else
                        {
                            cmdCancelar.Focus();
                        }
                    }
                    break;

                // All other keys get the shared F2, F5, F8 and F12 shortcuts.
                default:
                    Teclas_de_Funcion_Especial(sender, e);
                    break;
            }

        }

        /// <summary>
        /// Focusing the grid, as the grdDetalle.Focus calls elsewhere do, drops into editing the
        /// active row's quantity.
        /// </summary>
        private void grdDetalle_Enter(object sender, EventArgs e)
        {
            if (this.grdDetalle.ActiveRow != null)
            {

                this.grdDetalle.ActiveRow.Activate();
                this.grdDetalle.ActiveRow.Cells["cantidadpedido"].Activate();
                this.grdDetalle.PerformAction(UltraGridAction.EnterEditMode);

            }
        }

        /// <summary>
        /// Public entry point for resetting the order; CambiarPreciosProducto does all of the work,
        /// including the recompute.
        /// </summary>
        public void LimpiarCantidades()
        {
            CambiarPreciosProducto();
        }
        /// <summary>
        /// Totals are recomputed here again after CambiarPreciosProducto's own recompute, and focus
        /// returns to the grid.
        /// </summary>
        private void cmdLimpiarCantidades_Click(object sender, EventArgs e)
        {
            LimpiarCantidades();
            RecalcularTotales();
            this.grdDetalle.Focus();
        }

        /// <summary>
        /// CambiarOpcionesFiltrado doesn't read this option, so a change only reapplies the current
        /// filters.
        /// </summary>
        private void opOpcionVisualizacionListado_ValueChanged(object sender, EventArgs e)
        {
            CambiarOpcionesFiltrado();
        }

        /// <summary>
        /// Checks edits before they reach the data. It refuses every edit on a non-facturable row,
        /// null or negative quantities, and null, negative or below-list sale prices; other columns
        /// of facturable rows pass unchecked. Writes from code made while grid events are on go
        /// through these checks as well.
        /// </summary>
        private void grdDetalle_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {

            if (!(bool)e.Cell.Row.Cells["facturable"].Value)
            {
                e.Cancel = true;
            }
            else
            {
                switch (e.Cell.Column.Key)
                {
                    case "cantidadpedido":
                        // Null or DBNull quantities are refused, so the cell can't be blanked; 0
                        // is allowed.
                        if (e.NewValue != null && e.NewValue != DBNull.Value)
                        {
                            if (Convert.ToInt32(e.NewValue) < 0)
                            {
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                        break;
                    case "precioventa":

                        if (e.NewValue != null && e.NewValue != DBNull.Value)
                        {
                            // The sign test uses Convert.ToInt32, which rounds first: -0.4 becomes
                            // 0 and passes here, leaving the value to the list-price check below.
                            if (Convert.ToInt32(e.NewValue) < 0)
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                switch ((TipoPrecio)opTipoPrecio.Value)
                                {
                                    case TipoPrecio.Flota:

                                        // Example: with precioflota 100.00, typing 95 is refused
                                        // with a message and the old price stays, while 100 or 110
                                        // is accepted. For a price type other than flota or
                                        // mayorista there is no floor.
                                        if (Convert.ToDecimal(e.NewValue) < Convert.ToDecimal(e.Cell.Row.Cells["precioflota"].Value))
                                        {
                                            e.Cancel = true;
                                            Core.Clases.CajaDialogo.CajaDialogo.Error("No puede dar un precio menor al precio establecido para clientes de flota.");

                                        }

                                        break;
                                    case TipoPrecio.Mayorista:

                                        if (Convert.ToDecimal(e.NewValue) < Convert.ToDecimal(e.Cell.Row.Cells["preciomayorista"].Value))
                                        {
                                            e.Cancel = true;
                                            Core.Clases.CajaDialogo.CajaDialogo.Error("No puede dar un precio menor al precio establecido para clientes mayoristas.");

                                        }

                                        break;
                                    default:
                                        break;
                                }
                            }


                        }
                        else
                        {
                            e.Cancel = true;

                        }

                        break;
                    default:
                        break;
                }
            }

        }

     
        #region FUNCIONES ESPECIALES DE TECLADO

        /// <summary>
        /// Closes the form without assigning a DialogResult here.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            this.Close();


        }

        /// <summary>
        /// Sets OK as the form's result; when the form was opened with ShowDialog, this also closes
        /// it.
        /// </summary>
        private void cmdAceptar_Click(object sender, EventArgs e)
        {

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Activating a facturable row puts the user in its quantity cell. A non-facturable row is
        /// disabled, so it is only selected. ActiveRow is assumed to be set when this event fires.
        /// </summary>
        private void grdDetalle_AfterRowActivate(object sender, EventArgs e)
        {
            if ((bool)this.grdDetalle.ActiveRow.Cells["facturable"].Value)
            {
                this.grdDetalle.ActiveRow.Cells["cantidadpedido"].Activate();
                this.grdDetalle.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                this.grdDetalle.ActiveRow.Selected = true;
            }
        }

        private void grdDetalle_AfterPerformAction(object sender, AfterUltraGridPerformActionEventArgs e)
        {


        }

        /// <summary>
        /// Enter in the primary filter moves to the secondary filter while rows still match. With
        /// no match, it offers a server-side search over the whole product list. With an empty
        /// primary filter, it goes to the grid. Other keys go to the function-key handler.
        /// </summary>
        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                // ReadOnly on the secondary filter stands for "the primary filter is empty", as
                // set by txtFiltro_ValueChanged.
                if (!txtFiltroSecundario.ReadOnly)
                {

                    // No row passes the current filters, so the text matched nothing in the loaded
                    // list.
                    if (grdDetalle.Rows.VisibleRowCount == 0)
                    {
                        if (Core.Clases.CajaDialogo.CajaDialogo.Question("¿Desea buscar en todos el listado de productos de GALNELIN?") == System.Windows.Forms.DialogResult.Yes)
                        {
                            try
                            {
                                // Same column list as CargarListaProductos, but from the
                                // quick-search function, given the price type and both trimmed
                                // filter texts.
                                PgSqlCommand loCommand = new PgSqlCommand(@"select  btrim(codigoproducto) as codigoproducto,
	                               oem,
	                               descripcion,	   
	                               inventario,	  
		                           precioflota,
                                   preciomayorista,
		                           precioventa,
		                           cantidadpedido,
  	                               marca,
                                   subtotal,
                                   facturable,
                                   texto,
                                   tiene_equivalentes,
                                   oemsecundarios,
                                   ti,
                                   iti
                                   from mayoreo.sp_devuelve_lista_precio_para_pedidos_de_venta_busqueda_rapida ( :tipoprecio , :filtro1 , :filtro2)", psConnection);

                                loCommand.Parameters.Add("tipoprecio", PgSqlType.Int).Value = opTipoPrecio.Value;
                                loCommand.Parameters.Add("filtro1", PgSqlType.VarChar).Value = txtFiltro.Text.Trim();
                                loCommand.Parameters.Add("filtro2", PgSqlType.VarChar).Value = txtFiltroSecundario.Text.Trim();

                                PgSqlDataAdapter loAdapter = new PgSqlDataAdapter(loCommand);

                                // Results are filled into ListaPrecio without clearing it, on top
                                // of the rows already loaded, and the current grid filters still
                                // apply to them.
                                loAdapter.Fill(dsConsultas1.ListaPrecio);

                                // Colours and prices the added rows. If the colouring worker is
                                // still busy, RunWorkerAsync throws InvalidOperationException and
                                // the catch below reports it.
                                this.bkgwColorearPrimeraLineaProductos.RunWorkerAsync();
                            }
                            catch (Exception fex)
                            {
                                CajaDialogo.Error("Error al realizar consulta: " + fex.Message);
                            }


                        }
                    }
                    else
                    {
                        // Rows still match, so Enter moves on to narrowing with the secondary
                        // filter.
                        txtFiltroSecundario.Focus();
                    }
                }
                else { this.grdDetalle.Focus(); }
            }
            else
            {
                Teclas_de_Funcion_Especial(sender, e);

            }
        }

        /// <summary>
        /// Shortcut map shared by the KeyDown handlers: F2 accepts, F8 clears the order, F12
        /// cancels and F5 returns to the primary filter. Other keys do nothing.
        /// </summary>
        private void Teclas_de_Funcion_Especial(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // This calls the handler rather than the button, so F2 sets DialogResult.OK even
                // while cmdAceptar is disabled.
                case Keys.F2:
                    cmdAceptar_Click(sender, e);
                    break;
                case Keys.F8:
                    cmdLimpiarCantidades_Click(sender, e);
                    break;
                case Keys.F12:
                    cmdCancelar_Click(sender, e);
                    break;
                case Keys.F5:
                    txtFiltro.Focus();
                    break;
            }

        }

        #endregion SHORTCUTS

        /// <summary>
        /// Reapplies the filters and returns focus to the primary filter box.
        /// </summary>
        private void opFiltroInventario_ValueChanged(object sender, EventArgs e)
        {
            CambiarOpcionesFiltrado();
            this.txtFiltro.Focus();
        }

        /// <summary>
        /// The option sets and number boxes only forward keys to the shortcut map.
        /// </summary>
        private void opFiltroInventario_KeyDown(object sender, KeyEventArgs e)
        {
            Teclas_de_Funcion_Especial(sender, e);
        }

        private void ultraNumericEditor1_KeyDown(object sender, KeyEventArgs e)
        {
            Teclas_de_Funcion_Especial(sender, e);
        }

        private void cmdAceptar_KeyDown(object sender, KeyEventArgs e)
        {
            Teclas_de_Funcion_Especial(sender, e);
        }

        /// <summary>
        /// Each time the form is activated, focus goes back to the grid.
        /// </summary>
        private void frmListaPrecio_Activated(object sender, EventArgs e)
        {
            this.grdDetalle.Focus();
        }

        private void cmbListadoConsultaPredefinidas_ValueChanged(object sender, EventArgs e)
        {
            this.CambiarOpcionesFiltrado();
        }
        #region EVENTOS DEL WORKER
        private void Trabajador_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        /// <summary>
        /// Colouring worker, started after step 1 and after a quick search. It checks the load
        /// worker's cancellation flag, not its own, and paints only top-level rows; step 2 paints
        /// the equivalents later. Unlike CambiarPreciosProducto, it leaves grid events on, so each
        /// precioventa write goes through BeforeCellUpdate and AfterCellUpdate.
        /// </summary>
        private void backgroundColoreador_DoWork(object sender, DoWorkEventArgs e)
        {
            // Once the load worker has a cancellation pending, no row is touched.
            if (!bkgwCargarListaProductos.CancellationPending)
            {
                foreach (UltraGridRow row in this.grdDetalle.Rows)
                {
                    if (!bkgwCargarListaProductos.CancellationPending)
                    {
                        // Non-facturable rows get the same grey, disabled style as in
                        // ColorearFilasFacturables. Facturable rows need an int in cantidadpedido
                        // for the cast below.
                        if (!(bool)row.Cells["facturable"].Value)
                        {
                            row.Appearance.BackColor = Color.LightGray;
                            row.Appearance.ForeColor = Color.Transparent;
                            row.Appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
                            row.Cells["codigoproducto"].Appearance.ForeColor = Color.Black;
                            row.Cells["descripcion"].Appearance.ForeColor = Color.Black;
                            row.Cells["codigoproducto"].Appearance.FontData.Bold = DefaultableBoolean.True;
                            row.Cells["descripcion"].Appearance.FontData.Bold = DefaultableBoolean.True;
                            row.Activation = Activation.Disabled;

                        }
                        else
                        {
                            // Besides colouring, each facturable row not yet ordered gets its list
                            // price for the current type as sale price; an ordered row keeps its
                            // price.
                            if ((int)row.Cells["cantidadpedido"].Value == 0)
                            {
                                switch ((TipoPrecio)opTipoPrecio.Value)
                                {
                                    case TipoPrecio.Flota:
                                        row.Cells["precioventa"].Value = row.Cells["precioflota"].Value;
                                        break;
                                    case TipoPrecio.Mayorista:
                                        row.Cells["precioventa"].Value = row.Cells["preciomayorista"].Value;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // The price-cell colour and the inventory and quantity styles match
                            // ColorearFilasFacturables for top-level rows.
                            switch ((TipoPrecio)opTipoPrecio.Value)
                            {
                                case TipoPrecio.Flota:
                                    row.Cells["precioventa"].Appearance.BackColor = ColorPrecioFlota.Color;

                                    break;
                                case TipoPrecio.Mayorista:
                                    row.Cells["precioventa"].Appearance.BackColor = ColorPrecioMayorista.Color;

                                    break;
                                default:
                                    break;
                            }

                            row.Cells["inventario"].Appearance.ForeColor = Color.Blue;
                            row.Cells["cantidadpedido"].Appearance.FontData.Bold = DefaultableBoolean.True;

                        }
                    }
                }
            }

        }

        /// <summary>
        /// Step 4: with the grid disabled and a busy cursor, recolours all rows and resets prices
        /// and quantities through CambiarPreciosProducto. The loop repeats until a pass runs while
        /// the load worker has no cancellation pending, then restores the grid, the status label
        /// and the cursor.
        /// </summary>
        private void bkgwCambiadorPrecio_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Cursor = Cursors.AppStarting;
            bool fin_ejecucion = false;
            grdDetalle.Enabled = false;
            while (!fin_ejecucion)
            {
                if (!bkgwCargarListaProductos.CancellationPending)
                {
                    imgLoading.Visible = true;
                    lblBarraEstado.Text = "Paso 4 de 4: Configurando Colores y la Lista de Precio...";

                    ColorearFilasFacturables();
                    CambiarPreciosProducto();

                    lblBarraEstado.Text = "Paso 4 de 4: Configurando Colores y la Lista de Precio...Hecho!";

                    fin_ejecucion = true;
                    imgLoading.Visible = false;
                }
            }
            grdDetalle.Enabled = true;
            lblBarraEstado.Text = "";
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Each change to the secondary text reapplies the filters immediately.
        /// </summary>
        private void txtFiltroSecundario_ValueChanged(object sender, EventArgs e)
        {
            CambiarOpcionesFiltrado();
        }

        /// <summary>
        /// Enter in the secondary filter goes to the grid; other keys go to the shortcut map.
        /// </summary>
        private void txtFiltroSecundario_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                grdDetalle.Focus();
            }
            else
            { Teclas_de_Funcion_Especial(sender, e); }
        }

        /// <summary>
        /// Recomputes the totals while the small spinner beside the total is shown.
        /// </summary>
        private void bkwgCalcularTotales_DoWork(object sender, DoWorkEventArgs e)
        {
            imgCalculoTotales.Visible = true;
            this.RecalcularTotales();
            imgCalculoTotales.Visible = false;
        }

        private void grdDetalle_AfterRowUpdate(object sender, RowEventArgs e)
        {

        }

        /// <summary>
        /// Step 2: for each facturable product flagged with equivalents, queries them by code and
        /// price type, adds any new ones to ListaPrecioEquivalentes (the child band), marks the
        /// parent's row selector and paints the children. One connection serves the whole pass and
        /// is closed at the end; a cancellation request on the load worker ends the loop early.
        /// </summary>
        private void bkgwProductosEquivalentes_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!bkgwCargarListaProductos.CancellationPending)
            {
                PgSqlConnection loConnection = new PgSqlConnection(psConnection.ConnectionString);
                loConnection.Password =psConnection.Password ;
                loConnection.Open();
                lblBarraEstado.Text = "Paso 2 de 4: Cargando Listado de Productos Equivalentes...";
                int lIndex = -1;
                // Suspends notifications, index maintenance and constraint checks on ListaPrecio,
                // and AcceptChanges then marks its rows as unchanged.
                dsConsultas1.ListaPrecio.BeginLoadData();
                dsConsultas1.ListaPrecio.AcceptChanges();
                // Makes the grid re-read the data before the index walk below.
                this.grdDetalle.Rows.Refresh(RefreshRow.ReloadData, true, false);
                // lIndex pairs the nth ListaPrecio row with grdDetalle.Rows[n], so this relies on
                // the grid listing its rows in table order.
                foreach (Mayoreo.Datasets.dsConsultas.ListaPrecioRow row in dsConsultas1.ListaPrecio)
                {
                    lIndex++;
                    if (bkgwCargarListaProductos.CancellationPending)
                    {

                        break;
                    }

                    if (row.facturable)
                    {
                        if (row.tiene_equivalentes)
                        {
                            // A green row selector marks products that have equivalents.
                            this.grdDetalle.Rows[lIndex].RowSelectorAppearance.BackColor = Color.YellowGreen;

                            PgSqlCommand loCommand = new PgSqlCommand(@"select 
                                  codigoproducto_base,
                                  codigoproducto_equivalente,
                                  oem,
                                  descripcion,
                                  inventario,
                                  precioflota,
                                  preciomayorista ,
                                  precioventa,
                                  cantidadpedido,
                                  marca ,
                                  subtotal ,
                                  facturable ,
                                  texto,
                                  oemsecundarios,
                                  ti,
                                  iti
                                 from mayoreo.sp_devuelve_lista_precio_para_pedidos_de_venta_equivalentes ( :codigoproducto, :tipoprecio ) ", loConnection);

                        // The code is trimmed before the lookup; the price type comes from the
                        // same control as the main load.
                        loCommand.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = row.codigoproducto.Trim();
                        loCommand.Parameters.Add("tipoprecio",PgSqlType.Int).Value =opTipoPrecio.Value;

                            PgSqlDataReader Reader = loCommand.ExecuteReader();
                            while (Reader.Read())
                            {

                                // The table key pairs the equivalent code (reader column 1) with
                                // the base code (column 0). A pair already present, for example
                                // from an earlier pass, is skipped, so each pair is added once.
                                if (dsConsultas1.ListaPrecioEquivalentes.FindBycodigoproducto_equivalentecodigoproducto_base(Reader.GetString(1), Reader.GetString(0)) == null)
                                {
                                    // Values go in by position, so ListaPrecioEquivalentes must
                                    // list its columns in this SELECT's order. values[i] =
                                    // Reader.GetValue(i++) evaluates the index before the call:
                                    // with i = 0, slot 0 receives column 0 and i becomes 1.
                                    object[] values = new object[16];
                                    int i = 0;
                                    values[i] = Reader.GetValue(i++); //codigoproducto_base
                                    values[i] = Reader.GetValue(i++); //codigoproducto_equivalente
                                    values[i] = Reader.GetValue(i++); //oem
                                    values[i] = Reader.GetValue(i++); //descripcion
                                    values[i] = Reader.GetValue(i++); //inventario
                                    values[i] = Reader.GetValue(i++); //precioflota
                                    values[i] = Reader.GetValue(i++); //preciomayorista
                                    values[i] = Reader.GetValue(i++); //precioventa
                                    values[i] = Reader.GetValue(i++); //cantidadpedido
                                    values[i] = Reader.GetValue(i++); //marca
                                    values[i] = Reader.GetValue(i++); //subtotal
                                    values[i] = Reader.GetValue(i++); //facturable
                                    values[i] = Reader.GetValue(i++); //texto
                                    values[i] = Reader.GetValue(i++); //oemsecundarios
                                    values[i] = Reader.GetValue(i++); //ti
                                    values[i] = Reader.GetValue(i++); //iti

                                        // Any failure to add a row is discarded; that equivalent
                                        // is simply left out.
                                        try
                                        {
                                            dsConsultas1.ListaPrecioEquivalentes.Rows.Add(values);
                                        }
                                        catch
                                        {
                                        }

                                }
                            }

                            Reader.Close();

                            // The child rows now exist, so the equivalents get the same price
                            // colour and styles as the top-level rows.
                            if ((bool)this.grdDetalle.Rows[lIndex].Cells["tiene_equivalentes"].Value)
                            {
                                foreach (UltraGridRow subRow in this.grdDetalle.Rows[lIndex].ChildBands[0].Rows)
                                {

                                    switch ((TipoPrecio)opTipoPrecio.Value)
                                    {
                                        case TipoPrecio.Flota:
                                            subRow.Cells["precioventa"].Appearance.BackColor = ColorPrecioFlota.Color;

                                            break;
                                        case TipoPrecio.Mayorista:
                                            subRow.Cells["precioventa"].Appearance.BackColor = ColorPrecioMayorista.Color;

                                            break;
                                        default:
                                            break;
                                    }
                                    subRow.Cells["inventario"].Appearance.ForeColor = Color.Blue;
                                    subRow.Cells["cantidadpedido"].Appearance.FontData.Bold = DefaultableBoolean.True;

                                }
                            }
                        }
                    }

                }
                loConnection.Close();
                lblBarraEstado.Text = "Paso 2 de 4: Cargando Listado de Productos Equivalentes...Hecho!";

                lblBarraEstado.Text = "";
            }




        }

        private void bkgwColorearProductosEquivalentes_DoWork(object sender, DoWorkEventArgs e)
        {
            
        }
        #endregion

        #region Manejo de eventos entre forms
        /// <summary>
        /// Lets another form learn when the main load worker has finished.
        /// </summary>
        public event System.EventHandler TermineCargaProductos;

        #endregion

        /// <summary>
        /// Passes on the worker as sender and its RunWorkerCompletedEventArgs, whose Error holds
        /// any exception thrown in DoWork. Equivalents may still be loading at this point.
        /// </summary>
        private void bkgwCargarListaProductos_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (TermineCargaProductos != null)
            { TermineCargaProductos(sender, e); }
        }

        /// <summary>
        /// Paints each row that has equivalents with a green selector and styles its child rows in
        /// the current price type's colour; rows without equivalents are expanded instead. Once the
        /// load worker has a cancellation pending, rows are still walked but left untouched.
        /// </summary>
        private void bkPintarEquivalentes_DoWork(object sender, DoWorkEventArgs e)
        {


            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                if (!bkgwCargarListaProductos.CancellationPending)
                {

                    if ((bool)row.Cells["tiene_equivalentes"].Value)
                    {
                        row.RowSelectorAppearance.BackColor = Color.YellowGreen;
                        // Redraws the row so the new selector colour shows.
                        row.Refresh();

                        foreach (UltraGridRow subRow in row.ChildBands[0].Rows)
                        {

                            switch ((TipoPrecio)opTipoPrecio.Value)
                            {
                                case TipoPrecio.Flota:
                                    subRow.Cells["precioventa"].Appearance.BackColor = ColorPrecioFlota.Color;

                                    break;
                                case TipoPrecio.Mayorista:
                                    subRow.Cells["precioventa"].Appearance.BackColor = ColorPrecioMayorista.Color;

                                    break;
                                default:
                                    break;
                            }

                            subRow.Cells["inventario"].Appearance.ForeColor = Color.Blue;
                            subRow.Cells["cantidadpedido"].Appearance.FontData.Bold = DefaultableBoolean.True;
                        }
                    }
                    else
                    {
                        row.ExpandAll();
                    }
                }

            }
        }

        private void cmdVerImagen_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Double-clicking the iti cell of a row whose ti flag is true opens the
        /// additional-information window for that product. Exceptions are swallowed, and the cursor
        /// is reset either way.
        /// </summary>
        private void grdDetalle_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            this.Cursor = Cursors.AppStarting;
            if (e.Cell.Column.Key == "iti")
            {
                try
                {
                    if (e.Cell != null)
                    {
                        if (e.Cell.Column.Key == "iti")
                        {
                            if ((bool)e.Cell.Row.Cells["ti"].Value)
                            {
                                PgSqlConnection loConnection = new PgSqlConnection(psConnection.ConnectionString);
                                loConnection.Password = psConnection.Password;
                                loConnection.Open();
                                string sCodigo = "";
                                // Band 0 rows keep the code in codigoproducto; equivalents in band
                                // 1 keep it in codigoproducto_equivalente.
                                if (e.Cell.Row.Band.Index == 0)
                                {
                                    sCodigo = e.Cell.Row.Cells["codigoproducto"].Value.ToString().Trim();

                                }
                                else
                                {
                                    sCodigo = e.Cell.Row.Cells["codigoproducto_equivalente"].Value.ToString().Trim();
                                }

                                // The window gets the shared psConnection and the branch number,
                                // and is shown modeless beside this form.
                                System.Windows.Forms.Control miFormulario = new Galnelin.Bodega.V2.Busqueda.frmPantallaInformacionAdicionalProducto(psConnection, sCodigo, sucursal.NumSucursal);
                                miFormulario.Show();
                                miFormulario.BringToFront();


                                loConnection.Close();
                            }
                        }

                    }
                    else
                    {
                        CajaDialogo.Error("Debe seleccionar un producto.");
                    }

                }
                catch ( Exception)
                {

                }
            }
            this.Cursor = Cursors.Default;

        }

        private void frmListaPrecio_Load(object sender, EventArgs e)
        {

        }

        private void TrabajadorProductosEquivalentes_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        /// <summary>
        /// Hovering an OEM cell whose row has secondary OEMs shows them in a tooltip; the tooltip
        /// is hidden first on every element entered.
        /// </summary>
        private void grdDetalle_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            Tips.Hide(this);
 
 
            // The element is looked up at the current cursor position in grid coordinates, not
            // taken from the event.
            UIElement element_under_mouse = e.Element.ElementFromPoint(this.grdDetalle.PointToClient(System.Windows.Forms.Cursor.Position));
             
            if (element_under_mouse != null)
            {
                UltraGridCell cell = element_under_mouse.GetContext(typeof(UltraGridCell), true) as UltraGridCell;
 
                if (cell != null)
                {
                    // ToString turns a DBNull into "", so rows without secondary OEMs show no tip.
                    // Both bands have oemsecundarios, so equivalents get tips too.
                    if (cell.Row.Cells["oemsecundarios"].Value.ToString().Trim() != "" && cell.Column.Key=="oem" )
                    {
                        // The tip is placed at the element's grid rectangle plus fixed offsets,
                        // relative to the form.
                        Tips.Show(cell.Row.Cells["oemsecundarios"].Value.ToString(), this, element_under_mouse.Rect.X + 200, element_under_mouse.Rect.Y + 50);

                    }
                }
            }
                        
        }

        /// <summary>
        /// Steps 1 and 3 run here in that order. The equivalents load (step 2) starts only after
        /// both have filled the dataset and the colouring started in step 1 has ended, so the two
        /// workers never walk the grid at once. Listeners hear of the end in RunWorkerCompleted.
        /// </summary>
        private void bkgwCargarListaProductos_DoWork(object sender, DoWorkEventArgs e)
        {
            // The small totals spinner stays hidden while the list loads.
            imgCalculoTotales.Visible = false;
            CargarListaProductos();
            CargarQuerys();


            while (bkgwColorearPrimeraLineaProductos.IsBusy) System.Threading.Thread.Sleep(20);
            // RunWorkerAsync returns at once, so this DoWork, and the TermineCargaProductos notice
            // after it, can finish while the equivalents are still loading.
            bkgwCargarListaProductosEquivalentes.RunWorkerAsync();
            // The main spinner is hidden here even though step 2 may still be running.
            imgLoading.Visible = false;
        }
    }
}
