// Plain stand-in for GrapeCity ActiveReports' section reports (a commercial report engine, served
// by no registry; a renderer is not rebuilt). Run() binds each row of the DataSource to the
// controls' DataFields and keeps their texts as one page; Print writes those pages to standard
// output under the printer's name, so that a run shows what would be printed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports
{
    public enum BorderLineStyle { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, ThickSolid }

    public class Margins
    {
        public float Bottom, Left, Right, Top;
    }

    public class PageSettings
    {
        public Margins Margins = new Margins();
        public float PaperHeight, PaperWidth;
    }

    public class SectionReport : Component, ISupportInitialize
    {
        public object DataSource;
        public bool MasterReport;
        public float PrintWidth;
        public PageSettings PageSettings = new PageSettings();
        public List<Section> Sections = new List<Section>();
        public List<DDCssLib.StyleSheetRule> StyleSheet = new List<DDCssLib.StyleSheetRule>();
        public SectionDocument Document = new SectionDocument();

        public event EventHandler ReportStart;

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// Raises ReportStart, then makes one page a row of the DataSource with the texts of
        /// every control, each bound control showing its row's field.
        /// </summary>
        public void Run()
        {
            Document.Pages.Clear();
            if (ReportStart != null) ReportStart(this, EventArgs.Empty);
            DataTable tabla = DataSource as DataTable;
            // Any DataSource that is not a DataTable leaves the document with no pages.
            // ActiveReports also reads other sources, such as a DataView or a list.
            if (tabla == null) return;
            foreach (DataRow fila in tabla.Rows)
            {
                List<string> pagina = new List<string>();
                foreach (Section seccion in Sections)
                    foreach (ARControl control in seccion.Controls)
                    {
                        // A control whose DataField names no column of the table keeps whatever
                        // Text it already had, which may be the text from the previous row.
                        if (!string.IsNullOrEmpty(control.DataField) && tabla.Columns.Contains(control.DataField))
                            control.Text = Convert.ToString(fila[control.DataField]);
                        if (control.Text != null) pagina.Add(control.Name + ": " + control.Text);
                    }
                Document.Pages.Add(pagina);
            }
        }
    }

    public static class PrintExtension
    {
        /// <summary>
        /// Both flags are ignored here and nothing reaches a printer. In ActiveReports the first
        /// flag shows the print dialog and the second shows a progress dialog.
        /// </summary>
        public static bool Print(SectionDocument documento, bool mostrarDialogo, bool mostrarProgreso)
        {
            for (int i = 0; i < documento.Pages.Count; i++)
            {
                Console.WriteLine("== Impresora '" + documento.Printer.PrinterName + "', " + documento.Name + ", página " + (i + 1) + " de " + documento.Pages.Count + " ==");
                foreach (string texto in documento.Pages[i]) Console.WriteLine(texto);
            }
            return true;
        }
    }
}

namespace GrapeCity.ActiveReports.Document.Section
{
    public class Printer
    {
        public string PrinterName = "";
    }

    public class SectionDocument
    {
        public string Name = "";
        public Printer Printer = new Printer();
        public List<List<string>> Pages = new List<List<string>>();
    }
}

namespace GrapeCity.ActiveReports.SectionReportModel
{
    public enum BarCodeCaptionPosition { None, Above, Below }

    public enum BarCodeStyle { None, Code39, Code93, Code93x, Code128, QRCode }

    public enum SizeModes { Clip, Stretch, Zoom }

    public class Border
    {
        public Color BottomColor, LeftColor, RightColor, TopColor;
        public BorderLineStyle BottomStyle, LeftStyle, RightStyle, TopStyle;
    }

    public class ARControl : ISupportInitialize
    {
        public string Name;
        public string DataField;
        public string Text;
        public float Left, Top, Width, Height;
        public Border Border = new Border();

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class TextBox : ARControl
    {
        public bool CanGrow = true;
        public string Style;
    }

    public class Label : ARControl
    {
        public string HyperLink;
        public string Style;
    }

    public class Barcode : ARControl
    {
        public BarCodeCaptionPosition CaptionPosition;
        public Font Font;
        public BarCodeStyle Style;
    }

    public class Picture : ARControl
    {
        public Image Image;
        public Stream ImageData;
        public Color LineColor;
        public float LineWeight;
        public SizeModes SizeMode;
    }

    public class Line : ARControl
    {
        public float LineWeight;
        public float X1, X2, Y1, Y2;
    }

    public class ControlCollection : List<ARControl>
    {
        public void AddRange(ARControl[] controles) { base.AddRange(controles); }
    }

    public class Section
    {
        public string Name;
        public float Height;
        public float ColumnSpacing;
        public ControlCollection Controls = new ControlCollection();
    }

    public class Detail : Section { }
}

namespace DDCssLib
{
    public class StyleSheetRule
    {
        public string Css, Name, BasedOn;

        public StyleSheetRule(string css, string nombre) : this(css, nombre, null) { }

        public StyleSheetRule(string css, string nombre, string basadaEn) { Css = css; Name = nombre; BasedOn = basadaEn; }
    }
}
