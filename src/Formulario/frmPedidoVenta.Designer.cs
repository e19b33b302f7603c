namespace Mayoreo.Formulario
{
    partial class frmPedidoVenta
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPedidoVenta));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PedidoDetalle", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidad");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("precioventa");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("subtotal");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oem");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("detalleid");
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("EstadosPedidos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estadopedido");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("vendedores", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigovendedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumeroPedido = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbFechaPedido = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSubTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtISV = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.txtObservaciones = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.imgLoading = new System.Windows.Forms.PictureBox();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.opTipoPrecio = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cmdMostrarLIstaPrecio = new Infragistics.Win.Misc.UltraButton();
            this.grdDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsPedidoDetalle1 = new Mayoreo.Datasets.dsPedidoDetalle();
            this.txtDireccionCompleta = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTelefono = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtFax = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNombreContacto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCelularContacto = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.txtEmail = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtEmailContacto = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtDiasPlazo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.opTipoFactura = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCuentaCredito = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbEstadoPedido = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dsConsultas1 = new Mayoreo.Datasets.dsConsultas();
            this.cmdAsignarCliente = new Infragistics.Win.Misc.UltraButton();
            this.txtNombreCliente = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmdCargarPedido = new Infragistics.Win.Misc.UltraButton();
            this.cmdBuscarPedido = new Infragistics.Win.Misc.UltraButton();
            this.lblestadoPedido = new Infragistics.Win.Misc.UltraLabel();
            this.frmPedidoVenta_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cmdImprimir = new Infragistics.Win.Misc.UltraButton();
            this.cmdGuardarCambios = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevoPedido = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.cmdGenerarPedido = new Infragistics.Win.Misc.UltraButton();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraGroupBox8 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtCantidadItems = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtValorImpuestoISV = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtCantidadProductos = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCodigoVendedor = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ColorPrecioMayorista = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ColorPrecioFlota = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ColorPrecioDetalle = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.Tips = new System.Windows.Forms.ToolTip(this.components);
            this.Error = new System.Windows.Forms.ErrorProvider(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaPedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtISV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opTipoPrecio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPedidoDetalle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccionCompleta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreContacto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiasPlazo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opTipoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstadoPedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultas1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            this.frmPedidoVenta_Fill_Panel.ClientArea.SuspendLayout();
            this.frmPedidoVenta_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).BeginInit();
            this.ultraGroupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorImpuestoISV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadProductos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoVendedor)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColorPrecioMayorista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorPrecioFlota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorPrecioDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Error)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(23, 5);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Número de Pedido:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(18, 13);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Nombre de Cliente:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(775, 5);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Fecha de Pedido:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(18, 52);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(106, 14);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Dirección Completa:";
            // 
            // txtNumeroPedido
            // 
            this.txtNumeroPedido.Location = new System.Drawing.Point(23, 20);
            this.txtNumeroPedido.Name = "txtNumeroPedido";
            this.txtNumeroPedido.NullText = "( Nuevo Pedido )";
            this.txtNumeroPedido.ReadOnly = true;
            this.txtNumeroPedido.Size = new System.Drawing.Size(120, 21);
            this.txtNumeroPedido.TabIndex = 0;
            this.txtNumeroPedido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroPedido_KeyDown);
            // 
            // cmbFechaPedido
            // 
            this.cmbFechaPedido.DateButtons.Add(dateButton1);
            this.cmbFechaPedido.Enabled = false;
            this.cmbFechaPedido.Location = new System.Drawing.Point(775, 20);
            this.cmbFechaPedido.Name = "cmbFechaPedido";
            this.cmbFechaPedido.NonAutoSizeHeight = 21;
            this.cmbFechaPedido.Size = new System.Drawing.Size(117, 21);
            this.cmbFechaPedido.TabIndex = 0;
            this.cmbFechaPedido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaPedido_KeyDown);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(16, 11);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(59, 17);
            this.ultraLabel5.TabIndex = 9;
            this.ultraLabel5.Text = "Subtotal:";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(16, 37);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(31, 17);
            this.ultraLabel6.TabIndex = 10;
            this.ultraLabel6.Text = "ISV:";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(16, 63);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(39, 17);
            this.ultraLabel7.TabIndex = 11;
            this.ultraLabel7.Text = "Total:";
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubTotal.Location = new System.Drawing.Point(76, 7);
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtSubTotal.ReadOnly = true;
            this.txtSubTotal.Size = new System.Drawing.Size(172, 24);
            this.txtSubTotal.TabIndex = 0;
            this.txtSubTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotal_KeyDown);
            // 
            // txtISV
            // 
            this.txtISV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtISV.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtISV.Location = new System.Drawing.Point(76, 33);
            this.txtISV.Name = "txtISV";
            this.txtISV.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtISV.ReadOnly = true;
            this.txtISV.Size = new System.Drawing.Size(172, 24);
            this.txtISV.TabIndex = 1;
            this.txtISV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotal_KeyDown);
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(76, 59);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(172, 24);
            this.txtTotal.TabIndex = 2;
            this.txtTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotal_KeyDown);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.txtSubTotal);
            this.ultraGroupBox1.Controls.Add(this.txtTotal);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.txtISV);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Location = new System.Drawing.Point(648, 457);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(260, 88);
            this.ultraGroupBox1.TabIndex = 2;
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel16.AutoSize = true;
            this.ultraLabel16.Location = new System.Drawing.Point(16, 524);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(56, 14);
            this.ultraLabel16.TabIndex = 61;
            this.ultraLabel16.Text = "Vendedor:";
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtObservaciones.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtObservaciones.Location = new System.Drawing.Point(105, 483);
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.NullText = "( Espacio para Observaciones, Notas o Comentarios... )";
            this.txtObservaciones.Size = new System.Drawing.Size(434, 38);
            this.txtObservaciones.TabIndex = 6;
            this.txtObservaciones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObservaciones_KeyDown);
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.Location = new System.Drawing.Point(16, 485);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel17.TabIndex = 45;
            this.ultraLabel17.Text = "Observaciones:";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox2.Controls.Add(this.imgLoading);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox2.Controls.Add(this.opTipoPrecio);
            this.ultraGroupBox2.Controls.Add(this.cmdMostrarLIstaPrecio);
            this.ultraGroupBox2.Controls.Add(this.grdDetalle);
            this.ultraGroupBox2.Location = new System.Drawing.Point(6, 204);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(903, 249);
            this.ultraGroupBox2.TabIndex = 3;
            // 
            // imgLoading
            // 
            this.imgLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgLoading.Image = ((System.Drawing.Image)(resources.GetObject("imgLoading.Image")));
            this.imgLoading.Location = new System.Drawing.Point(666, 4);
            this.imgLoading.Name = "imgLoading";
            this.imgLoading.Size = new System.Drawing.Size(26, 26);
            this.imgLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgLoading.TabIndex = 74;
            this.imgLoading.TabStop = false;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.Location = new System.Drawing.Point(11, 15);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel15.TabIndex = 60;
            this.ultraLabel15.Text = "Mostrar solo:";
            // 
            // opTipoPrecio
            // 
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
            this.opTipoPrecio.Location = new System.Drawing.Point(87, 15);
            this.opTipoPrecio.Name = "opTipoPrecio";
            this.opTipoPrecio.Size = new System.Drawing.Size(230, 19);
            this.opTipoPrecio.TabIndex = 0;
            this.opTipoPrecio.Text = "Precio de Mayorista";
            this.opTipoPrecio.ValueChanged += new System.EventHandler(this.opTipoPrecio_ValueChanged);
            // 
            // cmdMostrarLIstaPrecio
            // 
            this.cmdMostrarLIstaPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance84.Image = resources.GetObject("appearance84.Image");
            this.cmdMostrarLIstaPrecio.Appearance = appearance84;
            this.cmdMostrarLIstaPrecio.Location = new System.Drawing.Point(693, 4);
            this.cmdMostrarLIstaPrecio.Name = "cmdMostrarLIstaPrecio";
            this.cmdMostrarLIstaPrecio.Size = new System.Drawing.Size(199, 27);
            this.cmdMostrarLIstaPrecio.TabIndex = 1;
            this.cmdMostrarLIstaPrecio.Text = "Ver Lista de Precios [ ALT + L ]";
            this.cmdMostrarLIstaPrecio.Click += new System.EventHandler(this.cmdMostrarLIstaPrecio_Click);
            this.cmdMostrarLIstaPrecio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdMostrarLIstaPrecio_KeyDown);
            // 
            // grdDetalle
            // 
            this.grdDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetalle.DataMember = "PedidoDetalle";
            this.grdDetalle.DataSource = this.dsPedidoDetalle1;
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlLight;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdDetalle.DisplayLayout.Appearance = appearance2;
            this.grdDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.Caption = "Código Producto";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(110, 0);
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1.Width = 132;
            ultraGridColumn2.Header.Caption = "Descripción";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(347, 0);
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.Width = 132;
            appearance3.TextHAlignAsString = "Right";
            ultraGridColumn3.CellAppearance = appearance3;
            ultraGridColumn3.Format = "#,##0";
            ultraGridColumn3.Header.Caption = "Cant.";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(44, 0);
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.Width = 76;
            appearance4.TextHAlignAsString = "Right";
            ultraGridColumn4.CellAppearance = appearance4;
            ultraGridColumn4.Format = "#,##0.00";
            ultraGridColumn4.Header.Caption = "Precio Unitario";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.Width = 105;
            appearance5.TextHAlignAsString = "Right";
            ultraGridColumn5.CellAppearance = appearance5;
            ultraGridColumn5.Format = "#,##0.00";
            ultraGridColumn5.Header.Caption = "Descuento";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn5.Width = 105;
            appearance7.TextHAlignAsString = "Right";
            ultraGridColumn6.CellAppearance = appearance7;
            ultraGridColumn6.Format = "#,##0.00";
            ultraGridColumn6.Header.Caption = "SubTotal";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.Width = 105;
            ultraGridColumn7.Header.Caption = "OEM";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(87, 0);
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Width = 129;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 76;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdDetalle.Location = new System.Drawing.Point(11, 37);
            this.grdDetalle.Name = "grdDetalle";
            this.grdDetalle.Size = new System.Drawing.Size(881, 207);
            this.grdDetalle.TabIndex = 2;
            this.grdDetalle.FilterRow += new Infragistics.Win.UltraWinGrid.FilterRowEventHandler(this.grdDetalle_FilterRow);
            this.grdDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotal_KeyDown);
            // 
            // dsPedidoDetalle1
            // 
            this.dsPedidoDetalle1.DataSetName = "dsPedidoDetalle";
            this.dsPedidoDetalle1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtDireccionCompleta
            // 
            this.txtDireccionCompleta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDireccionCompleta.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDireccionCompleta.Location = new System.Drawing.Point(126, 51);
            this.txtDireccionCompleta.Multiline = true;
            this.txtDireccionCompleta.Name = "txtDireccionCompleta";
            this.txtDireccionCompleta.Size = new System.Drawing.Size(436, 65);
            this.txtDireccionCompleta.TabIndex = 2;
            this.txtDireccionCompleta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDireccionCompleta_KeyDown);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(570, 10);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel8.TabIndex = 19;
            this.ultraLabel8.Text = "Telefono:";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(753, 10);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(23, 14);
            this.ultraLabel9.TabIndex = 21;
            this.ultraLabel9.Text = "Fax";
            // 
            // txtTelefono
            // 
            this.txtTelefono.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTelefono.CausesValidation = false;
            this.txtTelefono.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.txtTelefono.InputMask = "(504) 9999-9999";
            this.txtTelefono.Location = new System.Drawing.Point(627, 6);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(104, 20);
            this.txtTelefono.TabIndex = 3;
            this.txtTelefono.Text = "ultraMaskedEdit1";
            this.txtTelefono.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefono_KeyDown);
            // 
            // txtFax
            // 
            this.txtFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFax.CausesValidation = false;
            this.txtFax.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.txtFax.InputMask = "(504) 9999-9999";
            this.txtFax.Location = new System.Drawing.Point(780, 6);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(108, 20);
            this.txtFax.TabIndex = 4;
            this.txtFax.Text = "(504) -";
            this.txtFax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFax_KeyDown);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(570, 55);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel10.TabIndex = 24;
            this.ultraLabel10.Text = "Contacto:";
            // 
            // txtNombreContacto
            // 
            this.txtNombreContacto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNombreContacto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombreContacto.Location = new System.Drawing.Point(627, 51);
            this.txtNombreContacto.Multiline = true;
            this.txtNombreContacto.Name = "txtNombreContacto";
            this.txtNombreContacto.Size = new System.Drawing.Size(261, 21);
            this.txtNombreContacto.TabIndex = 6;
            this.txtNombreContacto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNombreContacto_KeyDown);
            // 
            // txtCelularContacto
            // 
            this.txtCelularContacto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCelularContacto.CausesValidation = false;
            this.txtCelularContacto.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.txtCelularContacto.InputMask = "(504) 9999-9999";
            this.txtCelularContacto.Location = new System.Drawing.Point(627, 74);
            this.txtCelularContacto.Name = "txtCelularContacto";
            this.txtCelularContacto.Size = new System.Drawing.Size(104, 20);
            this.txtCelularContacto.TabIndex = 7;
            this.txtCelularContacto.Text = "ultraMaskedEdit4";
            this.txtCelularContacto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCelularContacto_KeyDown);
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(570, 77);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel12.TabIndex = 26;
            this.ultraLabel12.Text = "Celular:";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(570, 31);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel13.TabIndex = 30;
            this.ultraLabel13.Text = "E-mail:";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(570, 98);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel14.TabIndex = 31;
            this.ultraLabel14.Text = "E-mail:";
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmail.CausesValidation = false;
            this.txtEmail.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.txtEmail.Location = new System.Drawing.Point(627, 27);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.PromptChar = ' ';
            this.txtEmail.Size = new System.Drawing.Size(261, 20);
            this.txtEmail.TabIndex = 5;
            this.txtEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmail_KeyDown);
            // 
            // txtEmailContacto
            // 
            this.txtEmailContacto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmailContacto.CausesValidation = false;
            this.txtEmailContacto.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.txtEmailContacto.Location = new System.Drawing.Point(627, 96);
            this.txtEmailContacto.Name = "txtEmailContacto";
            this.txtEmailContacto.PromptChar = ' ';
            this.txtEmailContacto.Size = new System.Drawing.Size(261, 20);
            this.txtEmailContacto.TabIndex = 8;
            this.txtEmailContacto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmailContacto_KeyDown);
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox4.Controls.Add(this.txtDiasPlazo);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel23);
            this.ultraGroupBox4.Controls.Add(this.opTipoFactura);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel22);
            this.ultraGroupBox4.Controls.Add(this.txtCuentaCredito);
            this.ultraGroupBox4.Controls.Add(this.cmbEstadoPedido);
            this.ultraGroupBox4.Controls.Add(this.cmdAsignarCliente);
            this.ultraGroupBox4.Controls.Add(this.txtNombreCliente);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox4.Controls.Add(this.txtDireccionCompleta);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox4.Controls.Add(this.txtCelularContacto);
            this.ultraGroupBox4.Controls.Add(this.txtEmailContacto);
            this.ultraGroupBox4.Controls.Add(this.txtTelefono);
            this.ultraGroupBox4.Controls.Add(this.txtNombreContacto);
            this.ultraGroupBox4.Controls.Add(this.txtEmail);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox4.Controls.Add(this.txtFax);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox4.Location = new System.Drawing.Point(6, 52);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(903, 150);
            this.ultraGroupBox4.TabIndex = 2;
            // 
            // txtDiasPlazo
            // 
            this.txtDiasPlazo.Location = new System.Drawing.Point(365, 122);
            this.txtDiasPlazo.Name = "txtDiasPlazo";
            this.txtDiasPlazo.ReadOnly = true;
            this.txtDiasPlazo.Size = new System.Drawing.Size(117, 21);
            this.txtDiasPlazo.TabIndex = 62;
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.AutoSize = true;
            this.ultraLabel23.Location = new System.Drawing.Point(259, 126);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(107, 14);
            this.ultraLabel23.TabIndex = 60;
            this.ultraLabel23.Text = "Dias Plazo de Pago:";
            // 
            // opTipoFactura
            // 
            this.opTipoFactura.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.opTipoFactura.CheckedIndex = 0;
            valueListItem3.DataValue = 1;
            valueListItem3.DisplayText = "Contado";
            valueListItem4.DataValue = 2;
            valueListItem4.DisplayText = "Crédito";
            this.opTipoFactura.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.opTipoFactura.Location = new System.Drawing.Point(127, 125);
            this.opTipoFactura.Name = "opTipoFactura";
            this.opTipoFactura.Size = new System.Drawing.Size(125, 16);
            this.opTipoFactura.TabIndex = 61;
            this.opTipoFactura.Text = "Contado";
            this.opTipoFactura.ValueChanged += new System.EventHandler(this.opTipoFactura_ValueChanged);
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.AutoSize = true;
            this.ultraLabel22.Location = new System.Drawing.Point(19, 124);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(86, 14);
            this.ultraLabel22.TabIndex = 59;
            this.ultraLabel22.Text = "Tipo de Factura:";
            // 
            // txtCuentaCredito
            // 
            this.txtCuentaCredito.Location = new System.Drawing.Point(18, 91);
            this.txtCuentaCredito.Name = "txtCuentaCredito";
            this.txtCuentaCredito.ReadOnly = true;
            this.txtCuentaCredito.Size = new System.Drawing.Size(63, 21);
            this.txtCuentaCredito.TabIndex = 58;
            this.txtCuentaCredito.Visible = false;
            // 
            // cmbEstadoPedido
            // 
            this.cmbEstadoPedido.CheckedListSettings.CheckStateMember = "";
            this.cmbEstadoPedido.DataMember = "EstadosPedidos";
            this.cmbEstadoPedido.DataSource = this.dsConsultas1;
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn10.Header.VisiblePosition = 0;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn10});
            this.cmbEstadoPedido.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cmbEstadoPedido.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnTopWithTabRepeat;
            this.cmbEstadoPedido.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.cmbEstadoPedido.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.cmbEstadoPedido.DisplayMember = "descripcion";
            this.cmbEstadoPedido.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbEstadoPedido.Location = new System.Drawing.Point(87, 90);
            this.cmbEstadoPedido.Name = "cmbEstadoPedido";
            this.cmbEstadoPedido.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbEstadoPedido.Size = new System.Drawing.Size(20, 22);
            this.cmbEstadoPedido.TabIndex = 50;
            this.cmbEstadoPedido.ValueMember = "estadopedido";
            this.cmbEstadoPedido.Visible = false;
            this.cmbEstadoPedido.ValueChanged += new System.EventHandler(this.cmbEstadoPedido_ValueChanged);
            // 
            // dsConsultas1
            // 
            this.dsConsultas1.DataSetName = "dsConsultas";
            this.dsConsultas1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmdAsignarCliente
            // 
            this.cmdAsignarCliente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.Image = resources.GetObject("appearance12.Image");
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdAsignarCliente.Appearance = appearance12;
            this.cmdAsignarCliente.Location = new System.Drawing.Point(516, 8);
            this.cmdAsignarCliente.Name = "cmdAsignarCliente";
            this.cmdAsignarCliente.Size = new System.Drawing.Size(46, 39);
            this.cmdAsignarCliente.TabIndex = 1;
            this.cmdAsignarCliente.Click += new System.EventHandler(this.cmdAsignarCliente_Click);
            // 
            // txtNombreCliente
            // 
            this.txtNombreCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNombreCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombreCliente.Location = new System.Drawing.Point(126, 8);
            this.txtNombreCliente.Multiline = true;
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.Size = new System.Drawing.Size(384, 39);
            this.txtNombreCliente.TabIndex = 0;
            this.txtNombreCliente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNombreCliente_KeyDown);
            // 
            // ultraGroupBox5
            // 
            this.ultraGroupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox5.Controls.Add(this.cmdCargarPedido);
            this.ultraGroupBox5.Controls.Add(this.txtNumeroPedido);
            this.ultraGroupBox5.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox5.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox5.Controls.Add(this.cmbFechaPedido);
            this.ultraGroupBox5.Location = new System.Drawing.Point(6, 4);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            this.ultraGroupBox5.Size = new System.Drawing.Size(903, 46);
            this.ultraGroupBox5.TabIndex = 0;
            // 
            // cmdCargarPedido
            // 
            appearance50.Image = resources.GetObject("appearance50.Image");
            this.cmdCargarPedido.Appearance = appearance50;
            this.cmdCargarPedido.Location = new System.Drawing.Point(149, 19);
            this.cmdCargarPedido.Name = "cmdCargarPedido";
            this.cmdCargarPedido.Size = new System.Drawing.Size(115, 23);
            this.cmdCargarPedido.TabIndex = 1;
            this.cmdCargarPedido.Text = "Cargar Pedido";
            this.cmdCargarPedido.Visible = false;
            this.cmdCargarPedido.Click += new System.EventHandler(this.cmdCargarPedido_Click);
            // 
            // cmdBuscarPedido
            // 
            this.cmdBuscarPedido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance91.Image = resources.GetObject("appearance91.Image");
            this.cmdBuscarPedido.Appearance = appearance91;
            this.cmdBuscarPedido.ImageSize = new System.Drawing.Size(20, 20);
            this.cmdBuscarPedido.Location = new System.Drawing.Point(145, 597);
            this.cmdBuscarPedido.Name = "cmdBuscarPedido";
            this.cmdBuscarPedido.Size = new System.Drawing.Size(135, 45);
            this.cmdBuscarPedido.TabIndex = 2;
            this.cmdBuscarPedido.Text = "Abrir un Pedido  [ F3 ]";
            this.cmdBuscarPedido.Click += new System.EventHandler(this.cmdBuscarPedido_Click);
            this.cmdBuscarPedido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdSalir_KeyDown);
            // 
            // lblestadoPedido
            // 
            this.lblestadoPedido.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.Color.LightCoral;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.TextHAlignAsString = "Right";
            appearance8.TextVAlignAsString = "Middle";
            this.lblestadoPedido.Appearance = appearance8;
            this.lblestadoPedido.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblestadoPedido.Location = new System.Drawing.Point(123, 6);
            this.lblestadoPedido.Name = "lblestadoPedido";
            this.lblestadoPedido.Size = new System.Drawing.Size(798, 36);
            this.lblestadoPedido.TabIndex = 52;
            // 
            // frmPedidoVenta_Fill_Panel
            // 
            // 
            // frmPedidoVenta_Fill_Panel.ClientArea
            // 
            this.frmPedidoVenta_Fill_Panel.ClientArea.Controls.Add(this.cmdImprimir);
            this.frmPedidoVenta_Fill_Panel.ClientArea.Controls.Add(this.cmdBuscarPedido);
            this.frmPedidoVenta_Fill_Panel.ClientArea.Controls.Add(this.cmdGuardarCambios);
            this.frmPedidoVenta_Fill_Panel.ClientArea.Controls.Add(this.cmdNuevoPedido);
            this.frmPedidoVenta_Fill_Panel.ClientArea.Controls.Add(this.cmdSalir);
            this.frmPedidoVenta_Fill_Panel.ClientArea.Controls.Add(this.cmdGenerarPedido);
            this.frmPedidoVenta_Fill_Panel.ClientArea.Controls.Add(this.ultraPictureBox1);
            this.frmPedidoVenta_Fill_Panel.ClientArea.Controls.Add(this.lblestadoPedido);
            this.frmPedidoVenta_Fill_Panel.ClientArea.Controls.Add(this.ultraGroupBox8);
            this.frmPedidoVenta_Fill_Panel.ClientArea.Controls.Add(this.groupBox1);
            this.frmPedidoVenta_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frmPedidoVenta_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmPedidoVenta_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.frmPedidoVenta_Fill_Panel.Name = "frmPedidoVenta_Fill_Panel";
            this.frmPedidoVenta_Fill_Panel.Size = new System.Drawing.Size(930, 648);
            this.frmPedidoVenta_Fill_Panel.TabIndex = 0;
            // 
            // cmdImprimir
            // 
            this.cmdImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance14.Image = resources.GetObject("appearance14.Image");
            this.cmdImprimir.Appearance = appearance14;
            this.cmdImprimir.Enabled = false;
            this.cmdImprimir.ImageSize = new System.Drawing.Size(20, 20);
            this.cmdImprimir.Location = new System.Drawing.Point(419, 597);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(135, 45);
            this.cmdImprimir.TabIndex = 70;
            this.cmdImprimir.Text = "Imprimir Pedido [Ctrl + P ]";
            this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
            // 
            // cmdGuardarCambios
            // 
            this.cmdGuardarCambios.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance6.Image = resources.GetObject("appearance6.Image");
            this.cmdGuardarCambios.Appearance = appearance6;
            this.cmdGuardarCambios.Enabled = false;
            this.cmdGuardarCambios.ImageSize = new System.Drawing.Size(20, 20);
            this.cmdGuardarCambios.Location = new System.Drawing.Point(8, 597);
            this.cmdGuardarCambios.Name = "cmdGuardarCambios";
            this.cmdGuardarCambios.Size = new System.Drawing.Size(135, 45);
            this.cmdGuardarCambios.TabIndex = 1;
            this.cmdGuardarCambios.Text = "Guardar Cambios  [ F2 ]";
            this.cmdGuardarCambios.Click += new System.EventHandler(this.cmdGuardarCambios_Click);
            this.cmdGuardarCambios.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdSalir_KeyDown);
            // 
            // cmdNuevoPedido
            // 
            this.cmdNuevoPedido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance58.Image = resources.GetObject("appearance58.Image");
            this.cmdNuevoPedido.Appearance = appearance58;
            this.cmdNuevoPedido.ImageSize = new System.Drawing.Size(20, 20);
            this.cmdNuevoPedido.Location = new System.Drawing.Point(645, 597);
            this.cmdNuevoPedido.Name = "cmdNuevoPedido";
            this.cmdNuevoPedido.Size = new System.Drawing.Size(135, 45);
            this.cmdNuevoPedido.TabIndex = 4;
            this.cmdNuevoPedido.Text = "Nuevo Pedido  [ F8 ]";
            this.cmdNuevoPedido.Click += new System.EventHandler(this.cmdNuevoPedido_Click);
            this.cmdNuevoPedido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdSalir_KeyDown);
            // 
            // cmdSalir
            // 
            this.cmdSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.Image = resources.GetObject("appearance13.Image");
            this.cmdSalir.Appearance = appearance13;
            this.cmdSalir.ImageSize = new System.Drawing.Size(20, 20);
            this.cmdSalir.Location = new System.Drawing.Point(786, 597);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(135, 45);
            this.cmdSalir.TabIndex = 5;
            this.cmdSalir.Text = "Salir  [ F12 ]";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            this.cmdSalir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdSalir_KeyDown);
            // 
            // cmdGenerarPedido
            // 
            this.cmdGenerarPedido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.cmdGenerarPedido.Appearance = appearance1;
            this.cmdGenerarPedido.Enabled = false;
            this.cmdGenerarPedido.ImageSize = new System.Drawing.Size(20, 20);
            this.cmdGenerarPedido.Location = new System.Drawing.Point(282, 597);
            this.cmdGenerarPedido.Name = "cmdGenerarPedido";
            this.cmdGenerarPedido.Size = new System.Drawing.Size(135, 45);
            this.cmdGenerarPedido.TabIndex = 3;
            this.cmdGenerarPedido.Text = "Generar Pedido  [ F5 ]";
            this.cmdGenerarPedido.Click += new System.EventHandler(this.cmdGenerarPedido_Click);
            this.cmdGenerarPedido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdSalir_KeyDown);
            // 
            // ultraPictureBox1
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Left;
            this.ultraPictureBox1.Appearance = appearance9;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
            this.ultraPictureBox1.Location = new System.Drawing.Point(8, 6);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(158, 36);
            this.ultraPictureBox1.TabIndex = 8;
            // 
            // ultraGroupBox8
            // 
            this.ultraGroupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox8.Controls.Add(this.ultraGroupBox5);
            this.ultraGroupBox8.Controls.Add(this.ultraGroupBox1);
            this.ultraGroupBox8.Controls.Add(this.ultraGroupBox2);
            this.ultraGroupBox8.Controls.Add(this.txtCantidadItems);
            this.ultraGroupBox8.Controls.Add(this.ultraGroupBox4);
            this.ultraGroupBox8.Controls.Add(this.txtValorImpuestoISV);
            this.ultraGroupBox8.Controls.Add(this.ultraLabel17);
            this.ultraGroupBox8.Controls.Add(this.txtCantidadProductos);
            this.ultraGroupBox8.Controls.Add(this.txtObservaciones);
            this.ultraGroupBox8.Controls.Add(this.ultraLabel16);
            this.ultraGroupBox8.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox8.Controls.Add(this.cmbCodigoVendedor);
            this.ultraGroupBox8.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox8.Location = new System.Drawing.Point(8, 45);
            this.ultraGroupBox8.Name = "ultraGroupBox8";
            this.ultraGroupBox8.Size = new System.Drawing.Size(914, 549);
            this.ultraGroupBox8.TabIndex = 0;
            // 
            // txtCantidadItems
            // 
            this.txtCantidadItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance10.ForeColor = System.Drawing.Color.Blue;
            this.txtCantidadItems.Appearance = appearance10;
            this.txtCantidadItems.Location = new System.Drawing.Point(438, 459);
            this.txtCantidadItems.MinValue = 0;
            this.txtCantidadItems.Name = "txtCantidadItems";
            this.txtCantidadItems.ReadOnly = true;
            this.txtCantidadItems.Size = new System.Drawing.Size(102, 21);
            this.txtCantidadItems.TabIndex = 5;
            this.txtCantidadItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotal_KeyDown);
            // 
            // txtValorImpuestoISV
            // 
            this.txtValorImpuestoISV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtValorImpuestoISV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorImpuestoISV.Location = new System.Drawing.Point(210, 459);
            this.txtValorImpuestoISV.MinValue = 0;
            this.txtValorImpuestoISV.Name = "txtValorImpuestoISV";
            this.txtValorImpuestoISV.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtValorImpuestoISV.ReadOnly = true;
            this.txtValorImpuestoISV.Size = new System.Drawing.Size(48, 21);
            this.txtValorImpuestoISV.TabIndex = 54;
            this.txtValorImpuestoISV.Visible = false;
            // 
            // txtCantidadProductos
            // 
            this.txtCantidadProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance11.ForeColor = System.Drawing.Color.Blue;
            this.txtCantidadProductos.Appearance = appearance11;
            this.txtCantidadProductos.Location = new System.Drawing.Point(105, 459);
            this.txtCantidadProductos.MinValue = 0;
            this.txtCantidadProductos.Name = "txtCantidadProductos";
            this.txtCantidadProductos.ReadOnly = true;
            this.txtCantidadProductos.Size = new System.Drawing.Size(99, 21);
            this.txtCantidadProductos.TabIndex = 4;
            this.txtCantidadProductos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotal_KeyDown);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance15.ForeColor = System.Drawing.Color.Blue;
            appearance15.TextHAlignAsString = "Right";
            this.ultraLabel11.Appearance = appearance15;
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(277, 463);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(151, 14);
            this.ultraLabel11.TabIndex = 63;
            this.ultraLabel11.Text = "Cantidad Total de Productos:";
            // 
            // cmbCodigoVendedor
            // 
            this.cmbCodigoVendedor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbCodigoVendedor.CheckedListSettings.CheckStateMember = "";
            this.cmbCodigoVendedor.DataMember = "vendedores";
            this.cmbCodigoVendedor.DataSource = this.dsConsultas1;
            ultraGridColumn11.Header.VisiblePosition = 0;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.Caption = "Nombre de Vendedor";
            ultraGridColumn12.Header.VisiblePosition = 1;
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(444, 0);
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn11,
            ultraGridColumn12});
            ultraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.cmbCodigoVendedor.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cmbCodigoVendedor.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnTopWithTabRepeat;
            this.cmbCodigoVendedor.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.cmbCodigoVendedor.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.cmbCodigoVendedor.DisplayMember = "nombre";
            this.cmbCodigoVendedor.Location = new System.Drawing.Point(105, 522);
            this.cmbCodigoVendedor.Name = "cmbCodigoVendedor";
            this.cmbCodigoVendedor.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbCodigoVendedor.Size = new System.Drawing.Size(434, 22);
            this.cmbCodigoVendedor.TabIndex = 7;
            this.cmbCodigoVendedor.ValueMember = "codigovendedor";
            this.cmbCodigoVendedor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCodigoVendedor_KeyDown);
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance16.ForeColor = System.Drawing.Color.Blue;
            appearance16.TextHAlignAsString = "Right";
            this.ultraLabel18.Appearance = appearance16;
            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.Location = new System.Drawing.Point(15, 463);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(68, 14);
            this.ultraLabel18.TabIndex = 62;
            this.ultraLabel18.Text = "# Productos:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.ColorPrecioMayorista);
            this.groupBox1.Controls.Add(this.ColorPrecioFlota);
            this.groupBox1.Controls.Add(this.ultraLabel19);
            this.groupBox1.Controls.Add(this.ColorPrecioDetalle);
            this.groupBox1.Controls.Add(this.ultraLabel20);
            this.groupBox1.Controls.Add(this.ultraLabel21);
            this.groupBox1.Location = new System.Drawing.Point(320, 543);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(70, 44);
            this.groupBox1.TabIndex = 69;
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
            // ultraLabel19
            // 
            this.ultraLabel19.Location = new System.Drawing.Point(147, 24);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(81, 15);
            this.ultraLabel19.TabIndex = 4;
            this.ultraLabel19.Text = "Mayorista:";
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
            // Error
            // 
            this.Error.ContainerControl = this;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // frmPedidoVenta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 648);
            this.Controls.Add(this.frmPedidoVenta_Fill_Panel);
            this.Name = "frmPedidoVenta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pedido de Ventas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPedidoVenta_FormClosing);
            this.Load += new System.EventHandler(this.frmPedidoVenta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaPedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtISV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opTipoPrecio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPedidoDetalle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccionCompleta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreContacto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiasPlazo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opTipoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstadoPedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultas1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            this.ultraGroupBox5.PerformLayout();
            this.frmPedidoVenta_Fill_Panel.ClientArea.ResumeLayout(false);
            this.frmPedidoVenta_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).EndInit();
            this.ultraGroupBox8.ResumeLayout(false);
            this.ultraGroupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorImpuestoISV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadProductos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoVendedor)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColorPrecioMayorista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorPrecioFlota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorPrecioDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Error)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroPedido;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdDetalle;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaPedido;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSubTotal;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtISV;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTotal;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Mayoreo.Datasets.dsPedidoDetalle dsPedidoDetalle1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDireccionCompleta;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTelefono;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtFax;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreContacto;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtCelularContacto;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtEmail;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtEmailContacto;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtObservaciones;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbEstadoPedido;
        private Infragistics.Win.Misc.UltraLabel lblestadoPedido;
        private Infragistics.Win.Misc.UltraPanel frmPedidoVenta_Fill_Panel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreCliente;
        private System.Windows.Forms.ToolTip Tips;
        private Infragistics.Win.Misc.UltraButton cmdGenerarPedido;
        private Infragistics.Win.Misc.UltraButton cmdAsignarCliente;
        private Infragistics.Win.Misc.UltraButton cmdMostrarLIstaPrecio;
        private Infragistics.Win.Misc.UltraButton cmdNuevoPedido;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Infragistics.Win.Misc.UltraButton cmdGuardarCambios;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet opTipoPrecio;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCuentaCredito;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbCodigoVendedor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraButton cmdBuscarPedido;
        private Infragistics.Win.Misc.UltraButton cmdCargarPedido;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtValorImpuestoISV;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCantidadItems;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCantidadProductos;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Mayoreo.Datasets.dsConsultas dsConsultas1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox8;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ColorPrecioMayorista;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ColorPrecioFlota;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ColorPrecioDetalle;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private System.Windows.Forms.ErrorProvider Error;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtDiasPlazo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet opTipoFactura;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraButton cmdImprimir;
        private System.Windows.Forms.PictureBox imgLoading;
    }
}
