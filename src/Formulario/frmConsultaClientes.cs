/*
 * Works as a picker dialog: it loads credit clients from a PostgreSQL function into a typed
 * dataset bound to a read-only grid, lets the user narrow rows by name, and reports the outcome
 * through DialogResult. The constructor fills the grid once. After OK, the caller can read the
 * chosen row from the public grid; Ignore asks for a new client instead. Accept stays disabled
 * until the grid reports an active row, and F2, F3 and F12 work from the filter box, the grid and
 * every button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Infragistics.Win.UltraWinGrid;
using Devart.Data.PostgreSql;

namespace Mayoreo.Formulario
{
	public class frmConsultaClientes : Form
	{
		private IContainer components = null;

		private PgSqlConnection psConnection;

		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;

		private Infragistics.Win.Misc.UltraButton cmdAceptar;

		private Infragistics.Win.Misc.UltraButton cmdCancelar;

		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFiltroRapido;

		public Infragistics.Win.UltraWinGrid.UltraGrid grdDetalle;

		private Datasets.dsConsultas dsConsultas1;
		private Infragistics.Win.Misc.UltraButton cmdNuevoCliente;

		public frmConsultaClientes(PgSqlConnection pConnection)
		{
			InitializeComponent();
			psConnection = pConnection;
			// Must follow InitializeComponent, which creates dsConsultas1, and the connection
			// assignment, which the adapter uses.
			RecuperarClientes();
		}

		private bool RecuperarClientes()
		{
			PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter(@" select * from public.ft_get_clientescredito_noincobrable();", psConnection);
			// Clearing first keeps a repeated fill from appending duplicate rows.
			dsConsultas1.ClienteCredito.Clear();
			psDataAdapter.Fill(dsConsultas1.ClienteCredito);
			return true;
		}

		private void cmdCancelar_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void cmdAceptar_Click(object sender, EventArgs e)
		{
			if (grdDetalle.ActiveRow != null)
			{
				// On a modally shown form, setting DialogResult closes it.
				base.DialogResult = DialogResult.OK;
			}
			else
			{
				CajaDialogo.Error("Debe seleccionar un Cliente");
				grdDetalle.Focus();
			}
		}

		private void grdDetalle_AfterPerformAction(object sender, AfterUltraGridPerformActionEventArgs e)
		{
			if (grdDetalle.ActiveRow == null)
			{
				cmdAceptar.Enabled = false;
			}
			else
			{
				cmdAceptar.Enabled = true;
			}
		}

		private void txtFiltroRapido_ValueChanged(object sender, EventArgs e)
		{
			// Clearing first makes each edit replace the previous condition instead of stacking
			// them; a null or DBNull value leaves the grid unfiltered.
			grdDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();

			if (txtFiltroRapido.Value != DBNull.Value && txtFiltroRapido.Value != null)
			{
				// For example, " ana " becomes a Contains condition on "ANA" for the nombre
				// column.
				grdDetalle.DisplayLayout.Bands[0].ColumnFilters["nombre"].FilterConditions.Add(FilterComparisionOperator.Contains, txtFiltroRapido.Value.ToString().Trim().ToUpper());
			}
		}

		private void txtFiltroRapido_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Moving focus to the grid lets a second Enter accept the active row through
				// grdDetalle_KeyDown.
				grdDetalle.Focus();

			}
			switch (e.KeyCode)
			{
				case Keys.F2:
					cmdAceptar_Click(sender, e);
					return;
				case Keys.F3:
					cmdNuevoCliente_Click(sender, e);
					return;
				case Keys.F12:
					cmdCancelar_Click(sender, e);
					return;
			}
		}

		private void grdDetalle_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Return matches no case below, so the switch adds nothing after this call.
				cmdAceptar_Click(sender, e);
			}

			switch (e.KeyCode)
			{
				case Keys.F2:
					cmdAceptar_Click(sender, e);
					return;
				case Keys.F3:
					cmdNuevoCliente_Click(sender, e);
					return;
				case Keys.F12:
					cmdCancelar_Click(sender, e);
					return;
			}
		}

		private void cmdNuevoCliente_Click(object sender, EventArgs e)
		{
			// Ignore closes the dialog and tells the caller to create a client rather than pick
			// one.
			this.DialogResult = System.Windows.Forms.DialogResult.Ignore;
		}

		private void grdDetalle_AfterRowActivate(object sender, EventArgs e)
		{
			if (grdDetalle.ActiveRow == null)
			{
				cmdAceptar.Enabled = false;
			}
			else
			{
				cmdAceptar.Enabled = true;
			}
		}

		private void cmdCancelar_KeyDown(object sender, KeyEventArgs e)
		{
			// Also wired to the KeyDown of cmdAceptar and cmdNuevoCliente, so the shortcuts work
			// whichever button has focus.
			switch (e.KeyCode)
			{
				case Keys.F2:
					cmdAceptar_Click(sender, e);
					return;
				case Keys.F3:
					cmdNuevoCliente_Click(sender, e);
					return;
				case Keys.F12:
					cmdCancelar_Click(sender, e);
					return;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ClienteCredito", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentacredito");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaClientes));
			this.cmdAceptar = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtFiltroRapido = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.grdDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dsConsultas1 = new Datasets.dsConsultas();
			this.cmdNuevoCliente = new Infragistics.Win.Misc.UltraButton();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFiltroRapido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsConsultas1)).BeginInit();
			this.SuspendLayout();
			// 
			// cmdAceptar
			// 
			this.cmdAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.Image = global::Mayoreo.Properties.Resources.accept;
			this.cmdAceptar.Appearance = appearance1;
			this.cmdAceptar.Enabled = false;
			this.cmdAceptar.Location = new System.Drawing.Point(424, 335);
			this.cmdAceptar.Name = "cmdAceptar";
			this.cmdAceptar.Size = new System.Drawing.Size(115, 52);
			this.cmdAceptar.TabIndex = 2;
			this.cmdAceptar.Text = "Aceptar [ F2 ]";
			this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
			this.cmdAceptar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdCancelar_KeyDown);
			// 
			// cmdCancelar
			// 
			this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.Image = global::Mayoreo.Properties.Resources.cancel;
			this.cmdCancelar.Appearance = appearance2;
			this.cmdCancelar.Location = new System.Drawing.Point(543, 335);
			this.cmdCancelar.Name = "cmdCancelar";
			this.cmdCancelar.Size = new System.Drawing.Size(115, 52);
			this.cmdCancelar.TabIndex = 3;
			this.cmdCancelar.Text = "Cancelar [ F12 ]";
			this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
			this.cmdCancelar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdCancelar_KeyDown);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGroupBox1.Controls.Add(this.txtFiltroRapido);
			this.ultraGroupBox1.Location = new System.Drawing.Point(78, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(580, 53);
			this.ultraGroupBox1.TabIndex = 0;
			this.ultraGroupBox1.Text = "Busqueda Rapida";
			// 
			// txtFiltroRapido
			// 
			this.txtFiltroRapido.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFiltroRapido.Location = new System.Drawing.Point(16, 21);
			this.txtFiltroRapido.Name = "txtFiltroRapido";
			this.txtFiltroRapido.Size = new System.Drawing.Size(549, 21);
			this.txtFiltroRapido.TabIndex = 0;
			this.txtFiltroRapido.ValueChanged += new System.EventHandler(this.txtFiltroRapido_ValueChanged);
			this.txtFiltroRapido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltroRapido_KeyDown);
			// 
			// grdDetalle
			// 
			this.grdDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grdDetalle.DataMember = "ClienteCredito";
			this.grdDetalle.DataSource = this.dsConsultas1;
			appearance3.BackColor = System.Drawing.Color.White;
			appearance3.BackColor2 = System.Drawing.SystemColors.Control;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.grdDetalle.DisplayLayout.Appearance = appearance3;
			this.grdDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.Caption = "Cuenta Crédito";
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn2.Header.Caption = "Nombre de Cliente";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(444, 0);
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
			ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grdDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.grdDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grdDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.grdDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grdDetalle.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.grdDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grdDetalle.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.grdDetalle.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.grdDetalle.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grdDetalle.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.grdDetalle.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grdDetalle.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.grdDetalle.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.grdDetalle.Location = new System.Drawing.Point(78, 54);
			this.grdDetalle.Name = "grdDetalle";
			this.grdDetalle.Size = new System.Drawing.Size(580, 279);
			this.grdDetalle.TabIndex = 1;
			this.grdDetalle.AfterPerformAction += new Infragistics.Win.UltraWinGrid.AfterUltraGridPerformActionEventHandler(this.grdDetalle_AfterPerformAction);
			this.grdDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetalle_KeyDown);
			this.grdDetalle.AfterRowActivate += new System.EventHandler(this.grdDetalle_AfterRowActivate);
			// 
			// dsConsultas1
			// 
			this.dsConsultas1.DataSetName = "dsConsultas";
			this.dsConsultas1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// cmdNuevoCliente
			// 
			this.cmdNuevoCliente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance5.Image = global::Mayoreo.Properties.Resources.user_add1;
			this.cmdNuevoCliente.Appearance = appearance5;
			this.cmdNuevoCliente.Location = new System.Drawing.Point(78, 335);
			this.cmdNuevoCliente.Name = "cmdNuevoCliente";
			this.cmdNuevoCliente.Size = new System.Drawing.Size(146, 52);
			this.cmdNuevoCliente.TabIndex = 75;
			this.cmdNuevoCliente.Text = "Nuevo Cliente [ F3 ]";
			this.cmdNuevoCliente.Click += new System.EventHandler(this.cmdNuevoCliente_Click);
			this.cmdNuevoCliente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdCancelar_KeyDown);
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			appearance4.BackColor = System.Drawing.Color.White;
			appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.ultraPictureBox1.Appearance = appearance4;
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
			this.ultraPictureBox1.Location = new System.Drawing.Point(3, 2);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new System.Drawing.Size(70, 329);
			this.ultraPictureBox1.TabIndex = 74;
			// 
			// frmConsultaClientes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(661, 388);
			this.Controls.Add(this.cmdNuevoCliente);
			this.Controls.Add(this.ultraPictureBox1);
			this.Controls.Add(this.cmdAceptar);
			this.Controls.Add(this.cmdCancelar);
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this.grdDetalle);
			this.Name = "frmConsultaClientes";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Consulta de Clientes";
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFiltroRapido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsConsultas1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
