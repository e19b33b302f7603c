/*
 * Builds reports that are each one parameterized query and shows them in a window. The base report
 * creates a text box bound to each listed column and runs its query only when the report starts.
 * The two subclasses supply the query, the columns and the alternating parameter names and values.
 * The viewer window runs the report as soon as it is constructed, lists its pages and prints them
 * on request.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using TextBox = System.Windows.Forms.TextBox;

namespace Galnelin.Reportes
{
    /// <summary>
    /// A report whose lines are the rows of one query, with a text box for each column.
    /// </summary>
    public class rptConsulta : SectionReport
    {
        private PgSqlConnection psConnection;
        private string sConsulta;
        private object[] oParametros;

        /// <summary>
        /// Each column gets a text box named "txt" plus the column and bound through DataField, so
        /// each name must match a column alias in the query.
        /// </summary>
        protected rptConsulta(PgSqlConnection pConnection, string pConsulta, string[] pCampos, params object[] pParametros)
        {
            psConnection = pConnection;
            sConsulta = pConsulta;
            oParametros = pParametros;
            Detail detail = new Detail { Name = "detail" };
            foreach (string campo in pCampos) detail.Controls.Add(new GrapeCity.ActiveReports.SectionReportModel.TextBox { Name = "txt" + campo, DataField = campo });
            Sections.Add(detail);
            // The query runs when the report starts, not here, so each run reads the data again.
            ReportStart += delegate
            {
                PgSqlCommand cmdMostrarRpt = new PgSqlCommand(sConsulta, psConnection);
                // Parameters alternate name and value, and each is bound with the VarChar type;
                // the count must be even.
                for (int i = 0; i < oParametros.Length; i += 2) cmdMostrarRpt.Parameters.Add((string)oParametros[i], PgSqlType.VarChar).Value = oParametros[i + 1];
                DataTable dtMostrar = new DataTable("dt1");
                new PgSqlDataAdapter(cmdMostrarRpt).Fill(dtMostrar);
                DataSource = dtMostrar;
            };
        }
    }

    /// <summary>
    /// The vehicle applications of each product of an invoice.
    /// </summary>
    public class rptListaAplicacionProductosSegunFactura : rptConsulta
    {
        /// <summary>
        /// The left join keeps products without an application and shows an empty application for
        /// them; a product with several applications appears once per application.
        /// </summary>
        public rptListaAplicacionProductosSegunFactura(PgSqlConnection pConnection, string pNumeroFactura, string pSucursal)
            : base(pConnection, @"select fac.numerofactura, det.codigoproducto, det.descripcion, det.cantidad, coalesce(apl.aplicacion, '') as aplicacion
                from public.facturas fac join public.facturasdetalle det on det.numerofactura = fac.numerofactura
                left join public.producto_aplicaciones apl on apl.codigoproducto = det.codigoproducto
                where fac.numerofactura = :numerofactura and fac.sucursal = :sucursal order by det.codigoproducto",
                new[] { "numerofactura", "codigoproducto", "descripcion", "cantidad", "aplicacion" }, "numerofactura", pNumeroFactura, "sucursal", pSucursal)
        {
        }
    }

    /// <summary>
    /// The invoice document, original or copy.
    /// </summary>
    public class rptFacturaCreditoExtendidaCF : rptConsulta
    {
        /// <summary>
        /// The enum name, "Original" or "Copia", is sent as a parameter and selected back as a
        /// column, so the printed text follows the enum's names.
        /// </summary>
        public rptFacturaCreditoExtendidaCF(PgSqlConnection pConnection, string pNumeroFactura, string pSucursal, Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja pOriginalCopia)
            : base(pConnection, @"select fac.numerofactura, :ejemplar as ejemplar, fac.nombrecliente, fac.rtn, fac.total, det.codigoproducto, det.descripcion,
                       det.cantidad, det.precio, det.subtotal
                from public.facturas fac join public.facturasdetalle det on det.numerofactura = fac.numerofactura
                where fac.numerofactura = :numerofactura and fac.sucursal = :sucursal order by det.facturadetalleid",
                new[] { "numerofactura", "ejemplar", "nombrecliente", "rtn", "total", "codigoproducto", "descripcion", "cantidad", "precio", "subtotal" },
                "numerofactura", pNumeroFactura, "sucursal", pSucursal, "ejemplar", pOriginalCopia.ToString())
        {
        }
    }

    /// <summary>
    /// Runs a report and shows its pages, with a button that prints them.
    /// </summary>
    public class frmReporteador : Form
    {
        private SectionReport rptReporte;

        public frmReporteador(SectionReport pReporte)
        {
            rptReporte = pReporte;
            // The report runs in the constructor, so creating the window waits for the query and
            // the layout, and the pages exist before they are listed below.
            rptReporte.Run();
            ClientSize = new Size(600, 500);
            TextBox txtPaginas = new TextBox { Name = "txtPaginas", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9) };
            for (int i = 0; i < rptReporte.Document.Pages.Count; i++)
                txtPaginas.AppendText("-- Página " + (i + 1) + " --\r\n" + string.Join("\r\n", rptReporte.Document.Pages[i]) + "\r\n\r\n");
            Button cmdImprimir = new Button { Name = "cmdImprimir", Text = "Imprimir", Dock = DockStyle.Bottom };
            cmdImprimir.Click += delegate { PrintExtension.Print(rptReporte.Document, false, false); };
            Controls.AddRange(new Control[] { txtPaginas, cmdImprimir });
            Name = "frmReporteador";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Reporte";
        }
    }
}
