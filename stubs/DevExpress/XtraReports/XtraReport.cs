// Stand-in for the DevExpress report engine: the report, its bands and controls hold what the code sets; nothing is rendered.
// Layout XML written by SaveLayoutToXml and read by LoadLayoutFromXml:
//   <XtraReport DisplayName="...">
//     <Control Type="DetailBand" Name="Detail" Bounds="x,y,width,height">          (bands, then their controls,
//       <Control Type="XRLabel" Name="..." Text="..." Bounds="...">                   table rows and cells nested)
//         <Binding Property="Text" DataMember="column" Format="{0:#0.00}" />
//       </Control>
//     </Control>
//   </XtraReport>
// Type is the class name of a band or XR control below; Name, Text, Bounds and Format may be left out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace DevExpress.XtraReports.UI
{
    public enum XRColumnSortOrder { Ascending }
    public enum SummaryFunc { Sum }
    public enum SummaryRunning { Report }

    public class BindingEventArgs : EventArgs { public object Value { get; set; } }
    public delegate void BindingEventHandler(object sender, BindingEventArgs e);

    public class XRBinding
    {
        public string PropertyName { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : List<XRBinding>
    {
        public void Add(string propertyName, object dataSource, string dataMember) { Add(propertyName, dataSource, dataMember, null); }
        public void Add(string propertyName, object dataSource, string dataMember, string formatString)
        {
            Add(new XRBinding { PropertyName = propertyName, DataSource = dataSource, DataMember = dataMember, FormatString = formatString });
        }
    }

    public class StylePriority
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseBorders { get; set; }
        public bool UseBorderWidth { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UsePadding { get; set; }
        public bool UseTextAlignment { get; set; }
    }

    public class XRSummary
    {
        public SummaryFunc Func { get; set; }
        public SummaryRunning Running { get; set; }
        public string FormatString { get; set; }
    }

    public class XRControl
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; }
        public Font Font { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public PointF LocationF { get; set; }
        public SizeF SizeF { get; set; }
        public PointFloat LocationFloat { get { return new PointFloat(LocationF.X, LocationF.Y); } set { LocationF = new PointF(value.X, value.Y); } }
        public float LeftF { get { return LocationF.X; } set { LocationF = new PointF(value, LocationF.Y); } }
        public float WidthF { get { return SizeF.Width; } set { SizeF = new SizeF(value, SizeF.Height); } }
        public float HeightF { get { return SizeF.Height; } set { SizeF = new SizeF(SizeF.Width, value); } }
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public StylePriority StylePriority { get; } = new StylePriority();
        /// <summary>
        /// Nothing in this stub raises this event because no binding is evaluated; in DevExpress it
        /// fires as a bound value is computed, and a handler may replace e.Value.
        /// </summary>
        public event BindingEventHandler EvaluateBinding;
        internal virtual IList Children { get { return null; } }
    }

    /// <summary>
    /// The summary is only stored, and no total is computed; DevExpress sums the bound column over
    /// the running range when the document is built.
    /// </summary>
    public class XRLabel : XRControl { public XRSummary Summary { get; } = new XRSummary(); }
    public class XRTableCell : XRLabel { public double Weight { get; set; } }
    public class XRPageInfo : XRControl { public string Format { get; set; } }
    public class XRLine : XRControl { public int LineWidth { get; set; } }

    public class XRPictureBox : XRControl
    {
        public ImageSizeMode Sizing { get; set; }
        public Image Image { get; set; }
    }

    public class XRTableRow : XRControl
    {
        public List<XRTableCell> Cells { get; } = new List<XRTableCell>();
        public double Weight { get; set; }
        internal override IList Children { get { return Cells; } }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public List<XRTableRow> Rows { get; } = new List<XRTableRow>();
        internal override IList Children { get { return Rows; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupField
    {
        public GroupField(string fieldName) : this(fieldName, XRColumnSortOrder.Ascending) { }
        public GroupField(string fieldName, XRColumnSortOrder sortOrder) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; }
        public XRColumnSortOrder SortOrder { get; }
    }

    public abstract class Band : XRControl
    {
        public List<XRControl> Controls { get; } = new List<XRControl>();
        internal override IList Children { get { return Controls; } }
    }

    public class DetailBand : Band { }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportFooterBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class GroupFooterBand : Band { public int Level { get; set; } }

    public class GroupHeaderBand : Band
    {
        public List<GroupField> GroupFields { get; } = new List<GroupField>();
        public bool KeepTogether { get; set; }
        public int Level { get; set; }
    }

    public class XtraReport : Component, ISupportInitialize
    {
        public string DisplayName { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public List<Band> Bands { get; } = new List<Band>();
        public Margins Margins { get; set; }
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public PaperKind PaperKind { get; set; }
        public string Version { get; set; }
        public ExportOptions ExportOptions { get; } = new ExportOptions();
        public void BeginInit() { }
        public void EndInit() { }

        // Nothing is laid out: the preview tool shows the DataMember rows itself.
        public void CreateDocument(bool buildForInstantPreview) { }

        public void SaveLayoutToXml(Stream stream)
        {
            new XElement("XtraReport", new XAttribute("DisplayName", DisplayName ?? ""), Bands.Select(Save)).Save(stream);
        }

        static XElement Save(XRControl c)
        {
            var b = new[] { c.LocationF.X, c.LocationF.Y, c.SizeF.Width, c.SizeF.Height };
            // Only the type, name, text, bounds, bindings and child controls are written, so
            // fonts, colors, borders, padding, visibility, weights, summaries and binding data
            // sources are lost on a save and reload; a DevExpress layout keeps these properties
            // too.
            return new XElement("Control", new XAttribute("Type", c.GetType().Name),
                c.Name == null ? null : new XAttribute("Name", c.Name), c.Text == null ? null : new XAttribute("Text", c.Text),
                new XAttribute("Bounds", string.Join(",", b.Select(f => f.ToString(CultureInfo.InvariantCulture)))),
                c.DataBindings.Select(d => new XElement("Binding", new XAttribute("Property", d.PropertyName), new XAttribute("DataMember", d.DataMember ?? ""),
                    d.FormatString == null ? null : new XAttribute("Format", d.FormatString))),
                c.Children == null ? null : c.Children.Cast<XRControl>().Select(Save));
        }

        // Throws on anything but a layout written by SaveLayoutToXml.
        public void LoadLayoutFromXml(Stream stream)
        {
            var root = XDocument.Load(stream).Root;
            if (root.Name != "XtraReport") throw new XmlException("Not a report layout: " + root.Name);
            var bands = root.Elements("Control").Select(Load).Cast<Band>().ToList();
            DisplayName = (string)root.Attribute("DisplayName");
            Bands.Clear();
            Bands.AddRange(bands);
        }

        static XRControl Load(XElement e)
        {
            var type = typeof(XRControl).Assembly.GetType(typeof(XRControl).Namespace + "." + (string)e.Attribute("Type"));
            if (type == null || type.IsAbstract || !typeof(XRControl).IsAssignableFrom(type)) throw new XmlException("Unknown report control: " + (string)e.Attribute("Type"));
            var c = (XRControl)Activator.CreateInstance(type);
            c.Name = (string)e.Attribute("Name");
            c.Text = (string)e.Attribute("Text");
            var bounds = (string)e.Attribute("Bounds");
            if (bounds != null)
            {
                var b = bounds.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                c.LocationF = new PointF(b[0], b[1]);
                c.SizeF = new SizeF(b[2], b[3]);
            }
            foreach (var d in e.Elements("Binding"))
                c.DataBindings.Add((string)d.Attribute("Property"), null, (string)d.Attribute("DataMember"), (string)d.Attribute("Format"));
            foreach (var child in e.Elements("Control"))
            {
                if (c.Children == null) throw new XmlException(c.GetType().Name + " holds no controls");
                c.Children.Add(Load(child));
            }
            return c;
        }

        // Writes the DataMember table of the DataSource (a DataSet) as one sheet, header row first, lists as JSON text.
        public void ExportToXlsx(Stream stream, XlsxExportOptions options)
        {
            // The options argument is ignored, and no band or control shapes the sheet: this stub
            // writes the raw table, while DevExpress exports the rendered report pages with their
            // layout.
            var table = ((DataSet)DataSource).Tables[DataMember];
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet(WorkbookUtil.CreateSafeSheetName(DisplayName ?? table.TableName));
            var header = sheet.CreateRow(0);
            for (int i = 0; i < table.Columns.Count; i++) header.CreateCell(i).SetCellValue(table.Columns[i].Caption);
            for (int r = 0; r < table.Rows.Count; r++)
            {
                var row = sheet.CreateRow(r + 1);
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    var v = table.Rows[r][i];
                    if (v is double || v is decimal || v is int || v is long || v is float || v is short) row.CreateCell(i).SetCellValue(Convert.ToDouble(v));
                    else row.CreateCell(i).SetCellValue(v is IEnumerable && !(v is string) ? JsonConvert.SerializeObject(v) : Convert.ToString(v));
                }
            }
            book.Write(stream, true);
        }
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    using System.Windows.Forms;
    using DevExpress.XtraReports.UI;

    // A plain designer window: the report's properties in a PropertyGrid.
    public class XRDesignFormEx : Form
    {
        readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
        public XRDesignFormEx()
        {
            Size = new Size(520, 640);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(grid);
            grid.PropertyValueChanged += (s, e) => ReportChanged = true;
        }
        public bool ReportChanged { get; private set; }
        public void OpenReport(XtraReport report) { Text = report.DisplayName; grid.SelectedObject = report; }
    }
}
