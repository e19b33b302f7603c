/*
 * Prints box labels for one request id by querying a database function and binding its rows to the
 * report. The constructor stores the connection and id. ReportStart is wired to the report at the
 * end of InitializeComponent. When the report starts, it fills a table and sets it as DataSource.
 * The detail section then lays out each row's box number, barcode, order, invoice, customer,
 * address and company details.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Permissions;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

using Devart.Data.PostgreSql;

#endregion

namespace MC9090PrinterServer.Reportes
{
    public class rptEmpaqueEtiquetasParaCajasNuevo : SectionReport
    {
        /// <summary>
        /// This class uses the connection but never opens, closes or disposes it, so the caller
        /// owns its lifetime.
        /// </summary>
        PgSqlConnection psConnection;
        int iSolicitudID;
        private Detail detail;
        private Barcode barcode1;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private Label label1;
        private Label label2;
        private TextBox textBox5;
        private Label lblDireccionGALNELIN;
        private Label lbltelefonoGALNELIN;
        private Label lblCiudadPaisGALNELIN;
        private TextBox lblTelefonoFAXallas;
        private Picture picture1;
        private Label label3;
        private Label label15;
        private Label label11;
        private Line line1;

        public rptEmpaqueEtiquetasParaCajasNuevo(PgSqlConnection pConnection, int pSolicitudID)
        {
            InitializeComponent();

            psConnection = pConnection;
            iSolicitudID = pSolicitudID;
        }

        private void rptEmpaqueEtiquetasParaCajas_ReportStart(object sender, EventArgs e)
        {
            // The id goes in as a bound parameter rather than being concatenated into the SQL
            // text.
            PgSqlCommand cmdMostrarRpt = new PgSqlCommand("select * from  pocketpc.rpt_etiquetas_caja_de_pedido (  :solicitudid)", psConnection);
            
            cmdMostrarRpt.Parameters.Add("solicitudid", PgSqlType.Int).Value = iSolicitudID;
            PgSqlDataAdapter dataAdapterMostrarRpt = new PgSqlDataAdapter(cmdMostrarRpt);

            DataTable dtMostrar = new DataTable("dt1");

            dataAdapterMostrarRpt.Fill(dtMostrar);

            // DataSource must be set here, before the detail section is bound, so that DataField
            // names such as cajaid and numero_caja match the function's columns.
            this.DataSource = dtMostrar;


        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptEmpaqueEtiquetasParaCajasNuevo));
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.barcode1 = new GrapeCity.ActiveReports.SectionReportModel.Barcode();
            this.textBox1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox2 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox3 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox4 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox5 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblDireccionGALNELIN = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lbltelefonoGALNELIN = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblCiudadPaisGALNELIN = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTelefonoFAXallas = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.picture1 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label15 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label11 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDireccionGALNELIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbltelefonoGALNELIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCiudadPaisGALNELIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTelefonoFAXallas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label15,
            this.barcode1,
            this.textBox1,
            this.textBox3,
            this.textBox4,
            this.label1,
            this.label2,
            this.textBox5,
            this.lblDireccionGALNELIN,
            this.lbltelefonoGALNELIN,
            this.lblCiudadPaisGALNELIN,
            this.lblTelefonoFAXallas,
            this.picture1,
            this.label3,
            this.label11,
            this.line1,
            this.textBox2});
            this.detail.Height = 3.9F;
            this.detail.Name = "detail";
            // 
            // barcode1
            // 
            this.barcode1.Border.BottomColor = System.Drawing.Color.Black;
            this.barcode1.Border.LeftColor = System.Drawing.Color.Black;
            this.barcode1.Border.RightColor = System.Drawing.Color.Black;
            this.barcode1.Border.TopColor = System.Drawing.Color.Black;
            this.barcode1.CaptionPosition = GrapeCity.ActiveReports.SectionReportModel.BarCodeCaptionPosition.Below;
            this.barcode1.DataField = "cajaid";
            this.barcode1.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
            this.barcode1.Height = 0.5625F;
            this.barcode1.Left = 2.1625F;
            this.barcode1.Name = "barcode1";
            this.barcode1.Style = GrapeCity.ActiveReports.SectionReportModel.BarCodeStyle.Code93x;
            this.barcode1.Text = "CAJA ID";
            this.barcode1.Top = 3.25F;
            this.barcode1.Width = 1.625F;
            // 
            // textBox1
            // 
            this.textBox1.Border.BottomColor = System.Drawing.Color.Black;
            this.textBox1.Border.LeftColor = System.Drawing.Color.Black;
            this.textBox1.Border.RightColor = System.Drawing.Color.Black;
            this.textBox1.Border.TopColor = System.Drawing.Color.Black;
            this.textBox1.DataField = "numero_caja";
            this.textBox1.Height = 0.875F;
            this.textBox1.Left = 0.9124999F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "text-align: center; font-weight: bold; font-size: 60pt; font-family: Courier New; v" +
    "ertical-align: middle; ";
            this.textBox1.Text = "CAJA-1";
            this.textBox1.Top = 2.5F;
            this.textBox1.Width = 4.125F;
            // 
            // textBox2
            // 
            this.textBox2.Border.BottomColor = System.Drawing.Color.Black;
            this.textBox2.Border.LeftColor = System.Drawing.Color.Black;
            this.textBox2.Border.RightColor = System.Drawing.Color.Black;
            this.textBox2.Border.TopColor = System.Drawing.Color.Black;
            this.textBox2.CanGrow = false;
            this.textBox2.DataField = "numerofactura";
            this.textBox2.Height = 0.3125F;
            this.textBox2.Left = 4.0625F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "text-align: left; font-weight: bold; font-size: 25pt; font-family: Courier New; ";
            this.textBox2.Text = "99-9999";
            this.textBox2.Top = 0.4375F;
            this.textBox2.Width = 1.8125F;
            // 
            // textBox3
            // 
            this.textBox3.Border.BottomColor = System.Drawing.Color.Black;
            this.textBox3.Border.LeftColor = System.Drawing.Color.Black;
            this.textBox3.Border.RightColor = System.Drawing.Color.Black;
            this.textBox3.Border.TopColor = System.Drawing.Color.Black;
            this.textBox3.CanGrow = false;
            this.textBox3.DataField = "nombrecliente";
            this.textBox3.Height = 0.5625F;
            this.textBox3.Left = 0.2562499F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "ddo-char-set: 0; text-align: left; font-weight: normal; font-size: 16pt; font-fami" +
    "ly: Arial Black; ";
            this.textBox3.Text = "NOMBRE DE CLIENTE";
            this.textBox3.Top = 1.1875F;
            this.textBox3.Width = 5.4375F;
            // 
            // textBox4
            // 
            this.textBox4.Border.BottomColor = System.Drawing.Color.Black;
            this.textBox4.Border.LeftColor = System.Drawing.Color.Black;
            this.textBox4.Border.RightColor = System.Drawing.Color.Black;
            this.textBox4.Border.TopColor = System.Drawing.Color.Black;
            this.textBox4.CanGrow = false;
            this.textBox4.DataField = "pedidoid";
            this.textBox4.Height = 0.3125F;
            this.textBox4.Left = 4.0625F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "text-align: left; font-weight: bold; font-size: 25pt; font-family: Courier New; ";
            this.textBox4.Text = "X-99999";
            this.textBox4.Top = 0.125F;
            this.textBox4.Width = 1.8125F;
            // 
            // label1
            // 
            this.label1.Border.BottomColor = System.Drawing.Color.Black;
            this.label1.Border.LeftColor = System.Drawing.Color.Black;
            this.label1.Border.RightColor = System.Drawing.Color.Black;
            this.label1.Border.TopColor = System.Drawing.Color.Black;
            this.label1.Height = 0.3125F;
            this.label1.HyperLink = null;
            this.label1.Left = 2.71875F;
            this.label1.Name = "label1";
            this.label1.Style = "font-weight: bold; font-size: 20pt; font-family: Courier New; ";
            this.label1.Text = "Factura:";
            this.label1.Top = 0.4791667F;
            this.label1.Width = 1.4F;
            // 
            // label2
            // 
            this.label2.Border.BottomColor = System.Drawing.Color.Black;
            this.label2.Border.LeftColor = System.Drawing.Color.Black;
            this.label2.Border.RightColor = System.Drawing.Color.Black;
            this.label2.Border.TopColor = System.Drawing.Color.Black;
            this.label2.Height = 0.3125F;
            this.label2.HyperLink = null;
            this.label2.Left = 2.71875F;
            this.label2.Name = "label2";
            this.label2.Style = "font-weight: bold; font-size: 20pt; font-family: Courier New; ";
            this.label2.Text = "Pedido :";
            this.label2.Top = 0.1770833F;
            this.label2.Width = 1.4F;
            // 
            // textBox5
            // 
            this.textBox5.Border.BottomColor = System.Drawing.Color.Black;
            this.textBox5.Border.LeftColor = System.Drawing.Color.Black;
            this.textBox5.Border.RightColor = System.Drawing.Color.Black;
            this.textBox5.Border.TopColor = System.Drawing.Color.Black;
            this.textBox5.CanGrow = false;
            this.textBox5.DataField = "direccionpedido";
            this.textBox5.Height = 0.625F;
            this.textBox5.Left = 0.2604167F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "ddo-char-set: 0; text-align: left; font-weight: normal; font-size: 10.5pt; font-fa" +
    "mily: Arial Black; ";
            this.textBox5.Text = "CALLE EJEMPLO 1, COLONIA MODELO, CIUDAD EJEMPLO, PAIS EJEMPLO." +
    "";
            this.textBox5.Top = 1.760417F;
            this.textBox5.Width = 5.4375F;
            // 
            // lblDireccionGALNELIN
            // 
            this.lblDireccionGALNELIN.Border.BottomColor = System.Drawing.Color.Black;
            this.lblDireccionGALNELIN.Border.LeftColor = System.Drawing.Color.Black;
            this.lblDireccionGALNELIN.Border.RightColor = System.Drawing.Color.Black;
            this.lblDireccionGALNELIN.Border.TopColor = System.Drawing.Color.Black;
            this.lblDireccionGALNELIN.DataField = "empresadireccion";
            this.lblDireccionGALNELIN.Height = 0.25F;
            this.lblDireccionGALNELIN.HyperLink = null;
            this.lblDireccionGALNELIN.Left = 0.9375F;
            this.lblDireccionGALNELIN.Name = "lblDireccionGALNELIN";
            this.lblDireccionGALNELIN.Style = "ddo-char-set: 0; font-size: 8.25pt; font-family: Arial Narrow; ";
            this.lblDireccionGALNELIN.Text = "Calle Ejemplo 1, Colonia Modelo";
            this.lblDireccionGALNELIN.Top = 0.25F;
            this.lblDireccionGALNELIN.Width = 2.3125F;
            // 
            // lbltelefonoGALNELIN
            // 
            this.lbltelefonoGALNELIN.Border.BottomColor = System.Drawing.Color.Black;
            this.lbltelefonoGALNELIN.Border.LeftColor = System.Drawing.Color.Black;
            this.lbltelefonoGALNELIN.Border.RightColor = System.Drawing.Color.Black;
            this.lbltelefonoGALNELIN.Border.TopColor = System.Drawing.Color.Black;
            this.lbltelefonoGALNELIN.DataField = "empresatelefono";
            this.lbltelefonoGALNELIN.Height = 0.25F;
            this.lbltelefonoGALNELIN.HyperLink = null;
            this.lbltelefonoGALNELIN.Left = 0.9375F;
            this.lbltelefonoGALNELIN.Name = "lbltelefonoGALNELIN";
            this.lbltelefonoGALNELIN.Style = "ddo-char-set: 0; font-size: 8.25pt; font-family: Arial Narrow; ";
            this.lbltelefonoGALNELIN.Text = "Tel: (000) 0000-0000";
            this.lbltelefonoGALNELIN.Top = 0.5208333F;
            this.lbltelefonoGALNELIN.Width = 2.3125F;
            // 
            // lblCiudadPaisGALNELIN
            // 
            this.lblCiudadPaisGALNELIN.Border.BottomColor = System.Drawing.Color.Black;
            this.lblCiudadPaisGALNELIN.Border.LeftColor = System.Drawing.Color.Black;
            this.lblCiudadPaisGALNELIN.Border.RightColor = System.Drawing.Color.Black;
            this.lblCiudadPaisGALNELIN.Border.TopColor = System.Drawing.Color.Black;
            this.lblCiudadPaisGALNELIN.DataField = "empresaciudadpais";
            this.lblCiudadPaisGALNELIN.Height = 0.25F;
            this.lblCiudadPaisGALNELIN.HyperLink = null;
            this.lblCiudadPaisGALNELIN.Left = 0.9375F;
            this.lblCiudadPaisGALNELIN.Name = "lblCiudadPaisGALNELIN";
            this.lblCiudadPaisGALNELIN.Style = "ddo-char-set: 0; font-size: 8.25pt; font-family: Arial Narrow; ";
            this.lblCiudadPaisGALNELIN.Text = "Ciudad Ejemplo, Pais Ejemplo";
            this.lblCiudadPaisGALNELIN.Top = 0.375F;
            this.lblCiudadPaisGALNELIN.Width = 2.3125F;
            // 
            // lblTelefonoFAXallas
            // 
            this.lblTelefonoFAXallas.Border.BottomColor = System.Drawing.Color.Black;
            this.lblTelefonoFAXallas.Border.LeftColor = System.Drawing.Color.Black;
            this.lblTelefonoFAXallas.Border.RightColor = System.Drawing.Color.Black;
            this.lblTelefonoFAXallas.Border.TopColor = System.Drawing.Color.Black;
            this.lblTelefonoFAXallas.DataField = "empresafax";
            this.lblTelefonoFAXallas.Height = 0.25F;
            this.lblTelefonoFAXallas.Left = 0.9166667F;
            this.lblTelefonoFAXallas.Name = "lblTelefonoFAXallas";
            this.lblTelefonoFAXallas.Style = "ddo-char-set: 0; font-size: 8.25pt; font-family: Arial Narrow; ";
            this.lblTelefonoFAXallas.Text = "Fax: (000) 0000-0000";
            this.lblTelefonoFAXallas.Top = 0.65625F;
            this.lblTelefonoFAXallas.Width = 2.3125F;
            // 
            // picture1
            // 
            this.picture1.Border.BottomColor = System.Drawing.Color.Black;
            this.picture1.Border.LeftColor = System.Drawing.Color.Black;
            this.picture1.Border.RightColor = System.Drawing.Color.Black;
            this.picture1.Border.TopColor = System.Drawing.Color.Black;
            this.picture1.Height = 0.5F;
            this.picture1.Image = ((System.Drawing.Image)(resources.GetObject("picture1.Image")));
            this.picture1.ImageData = ((System.IO.Stream)(resources.GetObject("picture1.ImageData")));
            this.picture1.Left = 0.125F;
            this.picture1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.picture1.LineWeight = 0F;
            this.picture1.Name = "picture1";
            this.picture1.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.picture1.Top = 0.1354167F;
            this.picture1.Width = 0.75F;
            // 
            // label3
            // 
            this.label3.Border.BottomColor = System.Drawing.Color.Black;
            this.label3.Border.LeftColor = System.Drawing.Color.Black;
            this.label3.Border.RightColor = System.Drawing.Color.Black;
            this.label3.Border.TopColor = System.Drawing.Color.Black;
            this.label3.Height = 0.1875F;
            this.label3.HyperLink = null;
            this.label3.Left = 0.9375F;
            this.label3.Name = "label3";
            this.label3.Style = "ddo-char-set: 0; font-weight: normal; font-size: 8.25pt; font-family: Arial Narrow" +
    "; ";
            this.label3.Text = "DISTRIBUIDORA EJEMPLO S.DE.R.L.";
            this.label3.Top = 0.125F;
            this.label3.Width = 2.3125F;
            // 
            // label15
            // 
            this.label15.Border.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label15.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label15.Border.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label15.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label15.Border.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label15.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label15.Border.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label15.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label15.Height = 0.375F;
            this.label15.HyperLink = null;
            this.label15.Left = 0.2562499F;
            this.label15.Name = "label15";
            this.label15.Style = "font-weight: normal; background-color: White; font-size: 10pt; font-family: Arial" +
    " Black; ";
            this.label15.Text = "ENVIAR A:";
            this.label15.Top = 0.9375F;
            this.label15.Width = 0.875F;
            // 
            // label11
            // 
            this.label11.Border.BottomColor = System.Drawing.Color.Black;
            this.label11.Border.LeftColor = System.Drawing.Color.Black;
            this.label11.Border.RightColor = System.Drawing.Color.Black;
            this.label11.Border.TopColor = System.Drawing.Color.Black;
            this.label11.Height = 0.25F;
            this.label11.HyperLink = "";
            this.label11.Left = 0.125F;
            this.label11.Name = "label11";
            this.label11.Style = "color: #404040; text-align: center; font-weight: bold; font-size: 12pt; font-famil" +
    "y: Arial Black; ";
            this.label11.Text = "GALNELIN";
            this.label11.Top = 0.5208333F;
            this.label11.Width = 0.75F;
            // 
            // line1
            // 
            this.line1.Border.BottomColor = System.Drawing.Color.Black;
            this.line1.Border.LeftColor = System.Drawing.Color.Black;
            this.line1.Border.RightColor = System.Drawing.Color.Black;
            this.line1.Border.TopColor = System.Drawing.Color.Black;
            this.line1.Height = 0F;
            this.line1.Left = 0F;
            this.line1.LineWeight = 4F;
            this.line1.Name = "line1";
            this.line1.Top = 2.4375F;
            this.line1.Width = 6F;
            this.line1.X1 = 0F;
            this.line1.X2 = 6F;
            this.line1.Y1 = 2.4375F;
            this.line1.Y2 = 2.4375F;
            // 
            // rptEmpaqueEtiquetasParaCajasNuevo
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 5.95F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
            "font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptEmpaqueEtiquetasParaCajas_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDireccionGALNELIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbltelefonoGALNELIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCiudadPaisGALNELIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTelefonoFAXallas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
