// Helpers of the report module: quick cards from stored cards, the built-in templates, the
// Excel 97 export and the export option dialogs; the culture of the report tools.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using ZKTimeNet.Entities.Report;
using ZKTimeNet.ZKControl;

namespace UI.Reports.Helper
{
    public static class CardEntityExtend
    {
        public static string StrDesign { get; set; }
        public static string StrRemove { get; set; }
        public static string StrSetting { get; set; }

        // Edit and remove icons on every card, the design icon on fixed-template cards; an image
        // name "$Name" is the Resource image Name.
        public static QuickCard ToQuickCard(this CardEntity card)
        {
            Image setting = Resource.Ico16_New, design = Resource.Ico16_Design, remove = Resource.Ico16_Remove;
            return new QuickCard
            {
                CardModel = card, Title = card.Title, NormalImage = GetImage(card.NormalImgFile), ActiveImage = GetImage(card.ActiveImgFile),
                LeftTopIconVisiblity = true, LeftTopIconToolTip = StrSetting, LeftTopNormalImage = setting, LeftTopActiveImage = setting,
                LeftTopExIconVisiblity = card.TemplateMode == TemplateMode.Fixed, LeftTopExIconToolTip = StrDesign, LeftTopExNormalImage = design, LeftTopExActiveImage = design,
                RightTopIconVisiblity = true, RightTopIconToolTip = StrRemove, RightTopNormalImage = remove, RightTopActiveImage = remove
            };
        }

        static Image GetImage(string name)
        {
            var property = name == null ? null : typeof(Resource).GetProperty(name.TrimStart('$'));
            return property == null ? null : (Image)property.GetValue(null);
        }
    }

    public static class ResourceExtend
    {
        const string Prefix = "ReportTemplates.";

        // The built-in templates (embedded resources), each named <Name>_<data source value>.
        public static IEnumerable<string> GetReportTemplates()
        {
            return typeof(ResourceExtend).Assembly.GetManifestResourceNames().Where(n => n.StartsWith(Prefix)).Select(n => n.Substring(Prefix.Length));
        }

        // A built-in template's layout: the file Templates\<name>.xml where a designed one was
        // saved (relative to the current directory, as the module writes it), else the embedded one.
        public static byte[] GetTemplate(string name)
        {
            var file = string.Format(@"Templates\{0}.xml", name);
            if (File.Exists(file)) return File.ReadAllBytes(file);
            using (var stream = typeof(ResourceExtend).Assembly.GetManifestResourceStream(Prefix + name))
            {
                if (stream == null) return null;
                var ms = new MemoryStream();
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }

    public static class ExportBase
    {
        // Writes the table, header row first, as an Excel 97 workbook (lists as JSON text). The open
        // password is not applied: no served package can encrypt a workbook.
        public static Tuple<bool, string> ExportExcelXls(DataTable table, string fileName, object options, string openPassword)
        {
            try
            {
                var book = new HSSFWorkbook();
                var sheet = book.CreateSheet();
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
                using (var fs = File.Create(fileName)) book.Write(fs);
                return Tuple.Create(true, "");
            }
            catch (Exception ex)
            {
                return Tuple.Create(false, ex.Message);
            }
        }
    }

    // The export options dialog: the open password, and the given options in a property grid.
    public class FormExportOption : Form
    {
        readonly Label labPassword = Dialogs.Label("", 12, 12);
        readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true, Bounds = new Rectangle(130, 12, 200, 22) };

        protected FormExportOption(object options)
        {
            var grid = new PropertyGrid { SelectedObject = options, HelpVisible = false, ToolbarVisible = false, Bounds = new Rectangle(12, 45, 318, 110), Visible = options != null };
            Dialogs.Setup(this, 342, options == null ? 90 : 200, labPassword, txtPassword, grid);
        }

        public event Func<string, string> Translate;

        public string OpenPassword { get { return txtPassword.Text; } }

        protected override void OnLoad(EventArgs e)
        {
            Text = T("ExportOptions", "Export Options");
            labPassword.Text = T("OpenPassword", "Open Password");
            base.OnLoad(e);
        }

        string T(string key, string defaultText)
        {
            var text = Translate == null ? null : Translate(key);
            return string.IsNullOrEmpty(text) ? defaultText : text;
        }
    }

    public class FormExportOptionXls : FormExportOption
    {
        public FormExportOptionXls(XlsExportOptions options) : base(null) { }
    }

    public class FormExportOptionXlsx : FormExportOption
    {
        public FormExportOptionXlsx(XlsxExportOptions options) : base(options) { ExportOptions = options; }

        public XlsxExportOptions ExportOptions { get; private set; }
    }
}

namespace UI.Reports.Languages
{
    public static class LocalizerManagement
    {
        // The report tools (designer, preview, export dialogs) take their texts in this culture.
        public static void SetLocalizer(string cultureName)
        {
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.GetCultureInfo(cultureName);
        }
    }
}
