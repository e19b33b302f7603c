namespace Mayoreo.Formulario
{
    partial class ConsultaPedidoMayoreoSoloParaBodega
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("vendedores", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigovendedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("EstadosPedidos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estadopedido");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DetallePedido", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oem");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidadpedido");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("inventario");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidadasignado");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("backorder");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidadfacturado");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("textotooltip");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("precioventa_original");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("precioventa_autorizado");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento_autorizado");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("listo_para_facturar");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidad_enviado_a_bodega");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("subtotallinea");
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Producto", 7054501);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Pedido", 7054502);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Facturación", 7054503);
            Infragistics.Win.UltraWinGrid.RowLayout rowLayout1 = new Infragistics.Win.UltraWinGrid.RowLayout("ssd");
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo1 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "codigoproducto", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo2 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "oem", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo3 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "descripcion", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo4 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "cantidadpedido", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo5 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "inventario", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo6 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "cantidadasignado", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo7 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "backorder", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo8 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "cantidadfacturado", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo9 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "textotooltip", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo10 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "precioventa_original", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo11 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "precioventa_autorizado", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo12 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "descuento_autorizado", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo13 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "listo_para_facturar", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo14 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "cantidad_enviado_a_bodega", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo15 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "subtotallinea", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo16 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Group, "Producto", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo17 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Group, "Pedido", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo18 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Group, "Facturación", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsultaPedidoMayoreoSoloParaBodega));
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmdAsignarCliente = new Infragistics.Win.Misc.UltraButton();
            this.cListadoProductosSolicitados1 = new Galnelin.Bodega.AdminProductos.Componentes.cListadoProductosSolicitados();
            this.txtCuentaCredito = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbCodigoVendedor = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dsConsultas1 = new Mayoreo.Datasets.dsConsultas();
            this.cmbEstadoPedido = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmbFechaPedido = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNombreCliente = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNumeroPedido = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblestadoPedido = new Infragistics.Win.Misc.UltraLabel();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmdAbrirPedido = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.txtObservaciones = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.opFiltrosParaGrid = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTilePanel1 = new Infragistics.Win.Misc.UltraTilePanel();
            this.ultraTile1 = new Infragistics.Win.Misc.UltraTile();
            this.cConsulta_Inventario1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Inventario();
            this.ultraTile2 = new Infragistics.Win.Misc.UltraTile();
            this.cConsulta_Transito1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Transito();
            this.ultraTile3 = new Infragistics.Win.Misc.UltraTile();
            this.cConsulta_Requisiciones1 = new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Requisiciones();
            this.ultraTile4 = new Infragistics.Win.Misc.UltraTile();
            this.cFacturasPedido1 = new Mayoreo.Controles.cFacturasPedido();
            this.ultraTile5 = new Infragistics.Win.Misc.UltraTile();
            this.cPedidosLocalesMayoreo1 = new Mayoreo.Controles.cPedidosLocalesMayoreo();
            this.grdDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsManejadorPedidos1 = new Mayoreo.Datasets.dsManejadorPedidos();
            this.Tips = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoVendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultas1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstadoPedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaPedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opFiltrosParaGrid)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTilePanel1)).BeginInit();
            this.ultraTilePanel1.SuspendLayout();
            this.ultraTile1.SuspendLayout();
            this.ultraTile2.SuspendLayout();
            this.ultraTile3.SuspendLayout();
            this.ultraTile4.SuspendLayout();
            this.ultraTile5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsManejadorPedidos1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.cmdAsignarCliente);
            this.ultraGroupBox1.Controls.Add(this.cListadoProductosSolicitados1);
            this.ultraGroupBox1.Controls.Add(this.txtCuentaCredito);
            this.ultraGroupBox1.Controls.Add(this.cmbCodigoVendedor);
            this.ultraGroupBox1.Controls.Add(this.cmbEstadoPedido);
            this.ultraGroupBox1.Controls.Add(this.cmbFechaPedido);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.txtNombreCliente);
            this.ultraGroupBox1.Controls.Add(this.txtNumeroPedido);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(5, 39);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1133, 57);
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // cmdAsignarCliente
            // 
            this.cmdAsignarCliente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::Mayoreo.Properties.Resources.user_edit1;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdAsignarCliente.Appearance = appearance1;
            this.cmdAsignarCliente.Location = new System.Drawing.Point(720, 10);
            this.cmdAsignarCliente.Name = "cmdAsignarCliente";
            this.cmdAsignarCliente.Size = new System.Drawing.Size(49, 41);
            this.cmdAsignarCliente.TabIndex = 73;
            this.Tips.SetToolTip(this.cmdAsignarCliente, "Asociar Otro Cliente...");
            this.cmdAsignarCliente.Visible = false;
            this.cmdAsignarCliente.Click += new System.EventHandler(this.cmdAsignarCliente_Click);
            // 
            // cListadoProductosSolicitados1
            // 
            this.cListadoProductosSolicitados1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cListadoProductosSolicitados1.Conexion = null;
            this.cListadoProductosSolicitados1.Location = new System.Drawing.Point(292, 6);
            this.cListadoProductosSolicitados1.Name = "cListadoProductosSolicitados1";
            this.cListadoProductosSolicitados1.Size = new System.Drawing.Size(422, 21);
            this.cListadoProductosSolicitados1.Sucursal = null;
            this.cListadoProductosSolicitados1.TabIndex = 72;
            this.cListadoProductosSolicitados1.Visible = false;
            this.cListadoProductosSolicitados1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenericoKeyDown);
            // 
            // txtCuentaCredito
            // 
            this.txtCuentaCredito.Location = new System.Drawing.Point(119, 29);
            this.txtCuentaCredito.Name = "txtCuentaCredito";
            this.txtCuentaCredito.ReadOnly = true;
            this.txtCuentaCredito.Size = new System.Drawing.Size(109, 21);
            this.txtCuentaCredito.TabIndex = 69;
            this.txtCuentaCredito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenericoKeyDown);
            // 
            // cmbCodigoVendedor
            // 
            this.cmbCodigoVendedor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCodigoVendedor.CheckedListSettings.CheckStateMember = "";
            this.cmbCodigoVendedor.DataMember = "vendedores";
            this.cmbCodigoVendedor.DataSource = this.dsConsultas1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Nombre de Vendedor";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(444, 0);
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.cmbCodigoVendedor.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbCodigoVendedor.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.cmbCodigoVendedor.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.cmbCodigoVendedor.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.cmbCodigoVendedor.DisplayMember = "nombre";
            this.cmbCodigoVendedor.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbCodigoVendedor.Location = new System.Drawing.Point(908, 29);
            this.cmbCodigoVendedor.Name = "cmbCodigoVendedor";
            this.cmbCodigoVendedor.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbCodigoVendedor.ReadOnly = true;
            this.cmbCodigoVendedor.Size = new System.Drawing.Size(210, 22);
            this.cmbCodigoVendedor.TabIndex = 68;
            this.cmbCodigoVendedor.ValueMember = "codigovendedor";
            this.cmbCodigoVendedor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenericoKeyDown);
            // 
            // dsConsultas1
            // 
            this.dsConsultas1.DataSetName = "dsConsultas";
            this.dsConsultas1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmbEstadoPedido
            // 
            this.cmbEstadoPedido.CheckedListSettings.CheckStateMember = "";
            this.cmbEstadoPedido.DataMember = "EstadosPedidos";
            this.cmbEstadoPedido.DataSource = this.dsConsultas1;
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4});
            this.cmbEstadoPedido.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cmbEstadoPedido.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.cmbEstadoPedido.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.cmbEstadoPedido.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.cmbEstadoPedido.DisplayMember = "descripcion";
            this.cmbEstadoPedido.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbEstadoPedido.Location = new System.Drawing.Point(234, 5);
            this.cmbEstadoPedido.Name = "cmbEstadoPedido";
            this.cmbEstadoPedido.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbEstadoPedido.Size = new System.Drawing.Size(59, 22);
            this.cmbEstadoPedido.TabIndex = 67;
            this.cmbEstadoPedido.ValueMember = "estadopedido";
            this.cmbEstadoPedido.Visible = false;
            this.cmbEstadoPedido.ValueChanged += new System.EventHandler(this.cmbEstadoPedido_ValueChanged);
            this.cmbEstadoPedido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenericoKeyDown);
            // 
            // cmbFechaPedido
            // 
            this.cmbFechaPedido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.TextHAlignAsString = "Center";
            this.cmbFechaPedido.Appearance = appearance2;
            this.cmbFechaPedido.DateButtons.Add(dateButton1);
            this.cmbFechaPedido.Location = new System.Drawing.Point(908, 6);
            this.cmbFechaPedido.Name = "cmbFechaPedido";
            this.cmbFechaPedido.NonAutoSizeHeight = 21;
            this.cmbFechaPedido.ReadOnly = true;
            this.cmbFechaPedido.Size = new System.Drawing.Size(209, 21);
            this.cmbFechaPedido.TabIndex = 58;
            this.cmbFechaPedido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenericoKeyDown);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(814, 32);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(56, 14);
            this.ultraLabel4.TabIndex = 56;
            this.ultraLabel4.Text = "Vendedor:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(814, 9);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel3.TabIndex = 55;
            this.ultraLabel3.Text = "Fecha de Pedido:";
            // 
            // txtNombreCliente
            // 
            this.txtNombreCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNombreCliente.Location = new System.Drawing.Point(234, 29);
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.ReadOnly = true;
            this.txtNombreCliente.Size = new System.Drawing.Size(480, 21);
            this.txtNombreCliente.TabIndex = 3;
            this.txtNombreCliente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenericoKeyDown);
            // 
            // txtNumeroPedido
            // 
            this.txtNumeroPedido.Location = new System.Drawing.Point(120, 6);
            this.txtNumeroPedido.Name = "txtNumeroPedido";
            this.txtNumeroPedido.ReadOnly = true;
            this.txtNumeroPedido.Size = new System.Drawing.Size(109, 21);
            this.txtNumeroPedido.TabIndex = 2;
            this.txtNumeroPedido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenericoKeyDown);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(17, 32);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Cliente:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(17, 9);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(98, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Número de Pedido";
            // 
            // lblestadoPedido
            // 
            this.lblestadoPedido.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.Color.LightCoral;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            this.lblestadoPedido.Appearance = appearance3;
            this.lblestadoPedido.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblestadoPedido.Location = new System.Drawing.Point(127, 0);
            this.lblestadoPedido.Name = "lblestadoPedido";
            this.lblestadoPedido.Size = new System.Drawing.Size(1011, 36);
            this.lblestadoPedido.TabIndex = 54;
            // 
            // cmdSalir
            // 
            this.cmdSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::Mayoreo.Properties.Resources._1;
            this.cmdSalir.Appearance = appearance4;
            this.cmdSalir.ImageSize = new System.Drawing.Size(24, 24);
            this.cmdSalir.Location = new System.Drawing.Point(1033, 589);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(105, 50);
            this.cmdSalir.TabIndex = 59;
            this.cmdSalir.Text = "Salir [ F12 ]";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            this.cmdSalir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGuardarCambios_KeyDown);
            // 
            // cmdNuevo
            // 
            this.cmdNuevo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::Mayoreo.Properties.Resources.Document_Blank_icon__2_;
            this.cmdNuevo.Appearance = appearance5;
            this.cmdNuevo.Enabled = false;
            this.cmdNuevo.ImageSize = new System.Drawing.Size(24, 24);
            this.cmdNuevo.Location = new System.Drawing.Point(919, 589);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(114, 50);
            this.cmdNuevo.TabIndex = 60;
            this.cmdNuevo.Text = "Limpiar [ F8 ] ";
            this.cmdNuevo.Visible = false;
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            this.cmdNuevo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGuardarCambios_KeyDown);
            // 
            // cmdAbrirPedido
            // 
            this.cmdAbrirPedido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance6.Image = global::Mayoreo.Properties.Resources.My_Documents_icon;
            this.cmdAbrirPedido.Appearance = appearance6;
            this.cmdAbrirPedido.ImageSize = new System.Drawing.Size(24, 24);
            this.cmdAbrirPedido.Location = new System.Drawing.Point(5, 589);
            this.cmdAbrirPedido.Name = "cmdAbrirPedido";
            this.cmdAbrirPedido.Size = new System.Drawing.Size(146, 50);
            this.cmdAbrirPedido.TabIndex = 61;
            this.cmdAbrirPedido.Text = "Abrir Pedido [ F3 ]";
            this.cmdAbrirPedido.Click += new System.EventHandler(this.cmdAbrirPedido_Click);
            this.cmdAbrirPedido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGuardarCambios_KeyDown);
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.Location = new System.Drawing.Point(7, 420);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(137, 14);
            this.ultraLabel17.TabIndex = 68;
            this.ultraLabel17.Text = "Observaciones de Pedido:";
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtObservaciones.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtObservaciones.Location = new System.Drawing.Point(3, 440);
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.NullText = "( Espacio para Observaciones, Notas o Comentarios... )";
            this.txtObservaciones.ReadOnly = true;
            this.txtObservaciones.Size = new System.Drawing.Size(708, 47);
            this.txtObservaciones.TabIndex = 67;
            this.txtObservaciones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObservaciones_KeyDown);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.opFiltrosParaGrid);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraSplitter1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.grdDetalle);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel17);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtObservaciones);
            this.ultraPanel1.Location = new System.Drawing.Point(5, 96);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1133, 490);
            this.ultraPanel1.TabIndex = 75;
            // 
            // opFiltrosParaGrid
            // 
            this.opFiltrosParaGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.opFiltrosParaGrid.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.opFiltrosParaGrid.CheckedIndex = 0;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Todos";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Ver solo Pendientes";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Ver solo Facturados";
            this.opFiltrosParaGrid.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.opFiltrosParaGrid.Location = new System.Drawing.Point(410, 420);
            this.opFiltrosParaGrid.Name = "opFiltrosParaGrid";
            this.opFiltrosParaGrid.Size = new System.Drawing.Size(301, 14);
            this.opFiltrosParaGrid.TabIndex = 74;
            this.opFiltrosParaGrid.Text = "Todos";
            this.opFiltrosParaGrid.ValueChanged += new System.EventHandler(this.opFiltrosParaGrid_ValueChanged);
            this.opFiltrosParaGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenericoKeyDown);
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraSplitter1.Location = new System.Drawing.Point(711, 0);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 555;
            this.ultraSplitter1.Size = new System.Drawing.Size(6, 490);
            this.ultraSplitter1.TabIndex = 73;
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraTilePanel1);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPanel2.Location = new System.Drawing.Point(717, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(416, 490);
            this.ultraPanel2.TabIndex = 72;
            // 
            // ultraTilePanel1
            // 
            this.ultraTilePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTilePanel1.LargeTileOrientation = Infragistics.Win.Misc.TileOrientation.Vertical;
            this.ultraTilePanel1.LargeTilePosition = Infragistics.Win.Misc.LargeTilePosition.Top;
            this.ultraTilePanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraTilePanel1.MaximumColumns = 1;
            this.ultraTilePanel1.MaximumVisibleLargeTiles = 2;
            this.ultraTilePanel1.MinimumColumns = 1;
            this.ultraTilePanel1.MinimumRows = 3;
            this.ultraTilePanel1.Name = "ultraTilePanel1";
            this.ultraTilePanel1.NormalModeDimensions = new System.Drawing.Size(1, 4);
            this.ultraTilePanel1.Size = new System.Drawing.Size(416, 490);
            this.ultraTilePanel1.TabIndex = 72;
            this.ultraTilePanel1.Tiles.Add(this.ultraTile1);
            this.ultraTilePanel1.Tiles.Add(this.ultraTile2);
            this.ultraTilePanel1.Tiles.Add(this.ultraTile3);
            this.ultraTilePanel1.Tiles.Add(this.ultraTile4);
            this.ultraTilePanel1.Tiles.Add(this.ultraTile5);
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraTilePanel1.TileSettings.HeaderAppearance = appearance7;
            // 
            // ultraTile1
            // 
            this.ultraTile1.Caption = "Inventario de Sucursales";
            this.ultraTile1.Control = this.cConsulta_Inventario1;
            this.ultraTile1.Controls.Add(this.cConsulta_Inventario1);
            this.ultraTile1.IndexInLargeTileCollection = 0;
            this.ultraTile1.Name = "ultraTile1";
            this.ultraTile1.PositionInNormalMode = new System.Drawing.Point(0, 0);
            this.ultraTile1.State = Infragistics.Win.Misc.TileState.Large;
            this.ultraTile1.TabIndex = 0;
            // 
            // cConsulta_Inventario1
            // 
            this.cConsulta_Inventario1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cConsulta_Inventario1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cConsulta_Inventario1.Location = new System.Drawing.Point(0, 18);
            this.cConsulta_Inventario1.Name = "cConsulta_Inventario1";
            this.cConsulta_Inventario1.Size = new System.Drawing.Size(396, 112);
            this.cConsulta_Inventario1.TabIndex = 71;
            this.cConsulta_Inventario1.OnCantidadSolicitadaCorrectamente += new Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Inventario.delegado(this.cConsulta_Inventario1_OnCantidadSolicitadaCorrectamente);
            this.cConsulta_Inventario1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenericoKeyDown);
            // 
            // ultraTile2
            // 
            this.ultraTile2.Caption = "Inventario en Transito";
            this.ultraTile2.Control = this.cConsulta_Transito1;
            this.ultraTile2.Controls.Add(this.cConsulta_Transito1);
            this.ultraTile2.Name = "ultraTile2";
            this.ultraTile2.PositionInNormalMode = new System.Drawing.Point(0, 1);
            this.ultraTile2.TabIndex = 1;
            // 
            // cConsulta_Transito1
            // 
            this.cConsulta_Transito1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cConsulta_Transito1.CodigoProducto = null;
            this.cConsulta_Transito1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cConsulta_Transito1.Location = new System.Drawing.Point(0, 18);
            this.cConsulta_Transito1.Name = "cConsulta_Transito1";
            this.cConsulta_Transito1.numero_pedido_event = null;
            this.cConsulta_Transito1.Oem = null;
            this.cConsulta_Transito1.proveedor_event = null;
            this.cConsulta_Transito1.Size = new System.Drawing.Size(125, 162);
            this.cConsulta_Transito1.TabIndex = 69;
            this.cConsulta_Transito1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenericoKeyDown);
            // 
            // ultraTile3
            // 
            this.ultraTile3.Caption = "Producto en Requisiciones";
            this.ultraTile3.Control = this.cConsulta_Requisiciones1;
            this.ultraTile3.Controls.Add(this.cConsulta_Requisiciones1);
            this.ultraTile3.IndexInLargeTileCollection = 1;
            this.ultraTile3.Name = "ultraTile3";
            this.ultraTile3.PositionInNormalMode = new System.Drawing.Point(0, 2);
            this.ultraTile3.State = Infragistics.Win.Misc.TileState.Large;
            this.ultraTile3.TabIndex = 2;
            // 
            // cConsulta_Requisiciones1
            // 
            this.cConsulta_Requisiciones1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cConsulta_Requisiciones1.CodigoProducto = null;
            this.cConsulta_Requisiciones1.Conexion = null;
            this.cConsulta_Requisiciones1.Location = new System.Drawing.Point(0, 18);
            this.cConsulta_Requisiciones1.Name = "cConsulta_Requisiciones1";
            this.cConsulta_Requisiciones1.Size = new System.Drawing.Size(396, 112);
            this.cConsulta_Requisiciones1.TabIndex = 70;
            this.cConsulta_Requisiciones1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenericoKeyDown);
            // 
            // ultraTile4
            // 
            this.ultraTile4.Caption = "Facturas Generadas";
            this.ultraTile4.Control = this.cFacturasPedido1;
            this.ultraTile4.Controls.Add(this.cFacturasPedido1);
            this.ultraTile4.Name = "ultraTile4";
            this.ultraTile4.PositionInNormalMode = new System.Drawing.Point(0, 3);
            this.ultraTile4.TabIndex = 3;
            // 
            // cFacturasPedido1
            // 
            this.cFacturasPedido1.Location = new System.Drawing.Point(0, 18);
            this.cFacturasPedido1.Name = "cFacturasPedido1";
            this.cFacturasPedido1.Size = new System.Drawing.Size(125, 162);
            this.cFacturasPedido1.TabIndex = 0;
            this.cFacturasPedido1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenericoKeyDown);
            // 
            // ultraTile5
            // 
            this.ultraTile5.Caption = "Pedidos Locales hechos a Bodega";
            this.ultraTile5.Control = this.cPedidosLocalesMayoreo1;
            this.ultraTile5.Controls.Add(this.cPedidosLocalesMayoreo1);
            this.ultraTile5.Name = "ultraTile5";
            this.ultraTile5.TabIndex = 4;
            // 
            // cPedidosLocalesMayoreo1
            // 
            this.cPedidosLocalesMayoreo1.Location = new System.Drawing.Point(0, 18);
            this.cPedidosLocalesMayoreo1.Name = "cPedidosLocalesMayoreo1";
            this.cPedidosLocalesMayoreo1.Size = new System.Drawing.Size(125, 162);
            this.cPedidosLocalesMayoreo1.TabIndex = 75;
            // 
            // grdDetalle
            // 
            this.grdDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetalle.DataMember = "DetallePedido";
            this.grdDetalle.DataSource = this.dsManejadorPedidos1;
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdDetalle.DisplayLayout.Appearance = appearance8;
            this.grdDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.Caption = "Código Producto";
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn5.RowLayoutColumnInfo.ParentGroupKey = "Producto";
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(83, 0);
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn5.Width = 120;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.Header.Caption = "OEM";
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn6.RowLayoutColumnInfo.ParentGroupKey = "Producto";
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(64, 0);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.Width = 121;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.Header.Caption = "Descripción de Producto";
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn7.RowLayoutColumnInfo.ParentGroupKey = "Producto";
            ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(168, 0);
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Width = 116;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance9.TextHAlignAsString = "Right";
            ultraGridColumn8.CellAppearance = appearance9;
            ultraGridColumn8.Format = "#,##0";
            ultraGridColumn8.Header.Caption = "Pedido";
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.ParentGroupIndex = 1;
            ultraGridColumn8.RowLayoutColumnInfo.ParentGroupKey = "Pedido";
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(35, 0);
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance10.TextHAlignAsString = "Right";
            ultraGridColumn9.CellAppearance = appearance10;
            ultraGridColumn9.Format = "#,##0";
            ultraGridColumn9.Header.Caption = "Inventario";
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.ParentGroupIndex = 1;
            ultraGridColumn9.RowLayoutColumnInfo.ParentGroupKey = "Pedido";
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(33, 0);
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.Width = 75;
            appearance11.TextHAlignAsString = "Right";
            ultraGridColumn10.CellAppearance = appearance11;
            ultraGridColumn10.Format = "#,##0";
            ultraGridColumn10.Header.Caption = "Asignado";
            ultraGridColumn10.Header.VisiblePosition = 5;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.ParentGroupIndex = 2;
            ultraGridColumn10.RowLayoutColumnInfo.ParentGroupKey = "Facturación";
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(40, 0);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerWithSpin;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance12.TextHAlignAsString = "Right";
            ultraGridColumn11.CellAppearance = appearance12;
            ultraGridColumn11.Format = "#,##0";
            ultraGridColumn11.Header.Caption = "Pendiente";
            ultraGridColumn11.Header.VisiblePosition = 6;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.ParentGroupIndex = 1;
            ultraGridColumn11.RowLayoutColumnInfo.ParentGroupKey = "Pedido";
            ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(31, 0);
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance13.TextHAlignAsString = "Right";
            ultraGridColumn12.CellAppearance = appearance13;
            ultraGridColumn12.Format = "#,##0";
            ultraGridColumn12.Header.Caption = "Facturado";
            ultraGridColumn12.Header.VisiblePosition = 7;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.ParentGroupIndex = 1;
            ultraGridColumn12.RowLayoutColumnInfo.ParentGroupKey = "Pedido";
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(41, 0);
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn13.Header.VisiblePosition = 8;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn14.Header.VisiblePosition = 9;
            ultraGridColumn14.Hidden = true;
            appearance14.TextHAlignAsString = "Right";
            ultraGridColumn15.CellAppearance = appearance14;
            ultraGridColumn15.Format = "L #,##0.00";
            ultraGridColumn15.Header.Caption = "Precio Venta";
            ultraGridColumn15.Header.VisiblePosition = 10;
            ultraGridColumn15.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn15.RowLayoutColumnInfo.ParentGroupIndex = 2;
            ultraGridColumn15.RowLayoutColumnInfo.ParentGroupKey = "Facturación";
            ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
            appearance15.TextHAlignAsString = "Right";
            ultraGridColumn16.CellAppearance = appearance15;
            ultraGridColumn16.Format = "L #,##0.00";
            ultraGridColumn16.Header.Caption = "Descuento";
            ultraGridColumn16.Header.VisiblePosition = 11;
            ultraGridColumn16.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn16.RowLayoutColumnInfo.ParentGroupIndex = 2;
            ultraGridColumn16.RowLayoutColumnInfo.ParentGroupKey = "Facturación";
            ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance16.TextHAlignAsString = "Right";
            ultraGridColumn17.CellAppearance = appearance16;
            ultraGridColumn17.Format = "#,##0";
            ultraGridColumn17.Header.Caption = "LPF";
            ultraGridColumn17.Header.VisiblePosition = 12;
            ultraGridColumn17.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn17.RowLayoutColumnInfo.ParentGroupIndex = 1;
            ultraGridColumn17.RowLayoutColumnInfo.ParentGroupKey = "Pedido";
            ultraGridColumn17.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(31, 0);
            ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance17.TextHAlignAsString = "Right";
            ultraGridColumn18.CellAppearance = appearance17;
            ultraGridColumn18.Format = "#,##0";
            ultraGridColumn18.Header.Caption = "Autorizado a Bodega";
            ultraGridColumn18.Header.VisiblePosition = 13;
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn18.RowLayoutColumnInfo.ParentGroupIndex = 1;
            ultraGridColumn18.RowLayoutColumnInfo.ParentGroupKey = "Pedido";
            ultraGridColumn18.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(40, 0);
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn19.Header.VisiblePosition = 14;
            ultraGridBand3.Columns.AddRange(new object[] {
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
            ultraGridColumn19});
            ultraGridGroup1.Key = "Producto";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup1.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup1.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup1.RowLayoutGroupInfo.SpanX = 6;
            ultraGridGroup1.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup2.Key = "Pedido";
            ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup2.RowLayoutGroupInfo.OriginX = 6;
            ultraGridGroup2.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup2.RowLayoutGroupInfo.SpanX = 12;
            ultraGridGroup2.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup3.Hidden = true;
            ultraGridGroup3.Key = "Facturación";
            ultraGridGroup3.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup3.RowLayoutGroupInfo.OriginX = 18;
            ultraGridGroup3.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup3.RowLayoutGroupInfo.SpanX = 6;
            ultraGridGroup3.RowLayoutGroupInfo.SpanY = 3;
            ultraGridBand3.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2,
            ultraGridGroup3});
            rowLayoutColumnInfo1.OriginX = 0;
            rowLayoutColumnInfo1.OriginY = 0;
            rowLayoutColumnInfo1.PreferredCellSize = new System.Drawing.Size(111, 0);
            rowLayoutColumnInfo1.SpanX = 2;
            rowLayoutColumnInfo1.SpanY = 2;
            rowLayoutColumnInfo2.OriginX = 2;
            rowLayoutColumnInfo2.OriginY = 0;
            rowLayoutColumnInfo2.PreferredCellSize = new System.Drawing.Size(87, 0);
            rowLayoutColumnInfo2.SpanX = 2;
            rowLayoutColumnInfo2.SpanY = 2;
            rowLayoutColumnInfo3.OriginX = 4;
            rowLayoutColumnInfo3.OriginY = 0;
            rowLayoutColumnInfo3.PreferredCellSize = new System.Drawing.Size(232, 0);
            rowLayoutColumnInfo3.SpanX = 2;
            rowLayoutColumnInfo3.SpanY = 2;
            rowLayoutColumnInfo4.OriginX = 8;
            rowLayoutColumnInfo4.OriginY = 0;
            rowLayoutColumnInfo4.PreferredCellSize = new System.Drawing.Size(46, 0);
            rowLayoutColumnInfo4.SpanX = 2;
            rowLayoutColumnInfo4.SpanY = 2;
            rowLayoutColumnInfo5.OriginX = 6;
            rowLayoutColumnInfo5.OriginY = 0;
            rowLayoutColumnInfo5.PreferredCellSize = new System.Drawing.Size(43, 0);
            rowLayoutColumnInfo5.SpanX = 2;
            rowLayoutColumnInfo5.SpanY = 2;
            rowLayoutColumnInfo6.OriginX = 14;
            rowLayoutColumnInfo6.OriginY = 0;
            rowLayoutColumnInfo6.PreferredCellSize = new System.Drawing.Size(51, 0);
            rowLayoutColumnInfo6.SpanX = 2;
            rowLayoutColumnInfo6.SpanY = 2;
            rowLayoutColumnInfo7.OriginX = 12;
            rowLayoutColumnInfo7.OriginY = 0;
            rowLayoutColumnInfo7.SpanX = 2;
            rowLayoutColumnInfo7.SpanY = 2;
            rowLayoutColumnInfo8.OriginX = 10;
            rowLayoutColumnInfo8.OriginY = 0;
            rowLayoutColumnInfo8.PreferredCellSize = new System.Drawing.Size(55, 0);
            rowLayoutColumnInfo8.SpanX = 2;
            rowLayoutColumnInfo8.SpanY = 2;
            rowLayoutColumnInfo11.OriginX = 16;
            rowLayoutColumnInfo11.OriginY = 0;
            rowLayoutColumnInfo11.SpanX = 2;
            rowLayoutColumnInfo11.SpanY = 2;
            rowLayoutColumnInfo12.OriginX = 18;
            rowLayoutColumnInfo12.OriginY = 0;
            rowLayoutColumnInfo12.SpanX = 2;
            rowLayoutColumnInfo12.SpanY = 2;
            rowLayout1.ColumnInfos.AddRange(new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo[] {
            rowLayoutColumnInfo1,
            rowLayoutColumnInfo2,
            rowLayoutColumnInfo3,
            rowLayoutColumnInfo4,
            rowLayoutColumnInfo5,
            rowLayoutColumnInfo6,
            rowLayoutColumnInfo7,
            rowLayoutColumnInfo8,
            rowLayoutColumnInfo9,
            rowLayoutColumnInfo10,
            rowLayoutColumnInfo11,
            rowLayoutColumnInfo12,
            rowLayoutColumnInfo13,
            rowLayoutColumnInfo14,
            rowLayoutColumnInfo15,
            rowLayoutColumnInfo16,
            rowLayoutColumnInfo17,
            rowLayoutColumnInfo18});
            rowLayout1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            ultraGridBand3.RowLayouts.AddRange(new Infragistics.Win.UltraWinGrid.RowLayout[] {
            rowLayout1});
            ultraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            appearance18.BackColor = System.Drawing.SystemColors.HotTrack;
            appearance18.BackColor2 = System.Drawing.SystemColors.HotTrack;
            appearance18.ForeColor = System.Drawing.Color.White;
            this.grdDetalle.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.grdDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdDetalle.Location = new System.Drawing.Point(3, 3);
            this.grdDetalle.Name = "grdDetalle";
            this.grdDetalle.Size = new System.Drawing.Size(708, 411);
            this.grdDetalle.TabIndex = 55;
            this.grdDetalle.Text = "Detalle del Pedido";
            this.grdDetalle.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalle_AfterCellUpdate);
            this.grdDetalle.AfterRowActivate += new System.EventHandler(this.grdDetalle_AfterRowActivate);
            this.grdDetalle.BeforeCellListDropDown += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.grdDetalle_BeforeCellListDropDown);
            this.grdDetalle.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdDetalle_BeforeCellUpdate);
            this.grdDetalle.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.grdDetalle_MouseEnterElement);
            this.grdDetalle.Enter += new System.EventHandler(this.grdDetalle_Enter);
            this.grdDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetalle_KeyDown);
            this.grdDetalle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdDetalle_KeyPress);
            // 
            // dsManejadorPedidos1
            // 
            this.dsManejadorPedidos1.DataSetName = "dsManejadorPedidos";
            this.dsManejadorPedidos1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            // 
            // ultraPictureBox1
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.ImageHAlign = Infragistics.Win.HAlign.Left;
            this.ultraPictureBox1.Appearance = appearance19;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(4, 0);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(151, 36);
            this.ultraPictureBox1.TabIndex = 53;
            // 
            // ConsultaPedidoMayoreoSoloParaBodega
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1142, 640);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.cmdAbrirPedido);
            this.Controls.Add(this.cmdNuevo);
            this.Controls.Add(this.cmdSalir);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.lblestadoPedido);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "ConsultaPedidoMayoreoSoloParaBodega";
            this.Text = "Administrador de Pedidos de Mayoreo";
            this.Activated += new System.EventHandler(this.ConsultaPedidoMayoreoSoloParaBodega_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConsultaPedidoMayoreoSoloParaBodega_FormClosing);
            this.Load += new System.EventHandler(this.ConsultaPedidoMayoreoSoloParaBodega_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoVendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultas1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstadoPedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaPedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.opFiltrosParaGrid)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTilePanel1)).EndInit();
            this.ultraTilePanel1.ResumeLayout(false);
            this.ultraTile1.ResumeLayout(false);
            this.ultraTile2.ResumeLayout(false);
            this.ultraTile3.ResumeLayout(false);
            this.ultraTile4.ResumeLayout(false);
            this.ultraTile5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsManejadorPedidos1)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel lblestadoPedido;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreCliente;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroPedido;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaPedido;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdDetalle;
        private Mayoreo.Datasets.dsManejadorPedidos dsManejadorPedidos1;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Infragistics.Win.Misc.UltraButton cmdNuevo;
        private Infragistics.Win.Misc.UltraButton cmdAbrirPedido;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbEstadoPedido;
        private Mayoreo.Datasets.dsConsultas dsConsultas1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtObservaciones;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbCodigoVendedor;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCuentaCredito;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Transito cConsulta_Transito1;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Requisiciones cConsulta_Requisiciones1;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Inventario cConsulta_Inventario1;
        private Galnelin.Bodega.AdminProductos.Componentes.cListadoProductosSolicitados cListadoProductosSolicitados1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraTilePanel ultraTilePanel1;
        private Infragistics.Win.Misc.UltraTile ultraTile1;
        private Infragistics.Win.Misc.UltraTile ultraTile2;
        private Infragistics.Win.Misc.UltraTile ultraTile3;
        private Infragistics.Win.Misc.UltraTile ultraTile4;
        private Mayoreo.Controles.cFacturasPedido cFacturasPedido1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet opFiltrosParaGrid;
        private System.Windows.Forms.ToolTip Tips;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private Infragistics.Win.Misc.UltraButton cmdAsignarCliente;
        private Infragistics.Win.Misc.UltraTile ultraTile5;
        private Mayoreo.Controles.cPedidosLocalesMayoreo cPedidosLocalesMayoreo1;
    }
}
