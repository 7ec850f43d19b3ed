// The four export commands of the preview, as BindExportEvent wires them, over the Pay Report
// card of two employees viewed through the module.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using ReportManager;
using UI.Reports;
using Xunit;
using ZKTimeNet.BLL.System;
using ZKTimeNet.Entities.HR;
using ZKTimeNet.Entities.Payroll;
using ZKTimeNet.Entities.Report;
using ZKTimeNet.Entities.Report.Fixed;

namespace UIReports.Tests
{
    /// <summary>
    /// Each test writes its data folder afresh through Preview, so no stored state carries from one
    /// test to the next.
    /// </summary>
    public class ExportTests
    {
        // Keeps the preview tool the module opens.
        public class Module : UCReportModulePay
        {
            /// <summary>
            /// Set by the BindExportEvent override below. Preview reads it right after the card
            /// click, so that click must have bound a viewer.
            /// </summary>
            public ReportPrintToolEx Viewer;
            /// <summary>
            /// The base call comes after the viewer is stored, so the four export handlers are
            /// still wired and the tests drive the module's own commands.
            /// </summary>
            protected override void BindExportEvent(ReportPrintToolEx viewer) { Viewer = viewer; base.BindExportEvent(viewer); }
        }

        /// <summary>
        /// The first day of the current month: on the 17th, 1 - 17 = -16 days back gives the 1st.
        /// Both pay records run from Day to Day + 6.
        /// </summary>
        static readonly DateTime Day = DateTime.Today.AddDays(1 - DateTime.Today.Day);

        // Views a card (by default the Pay Report card) over the weekly pay of Ann and Bob and
        // hands its preview to the test.
        static void Preview(Action<ReportPrintToolEx> test, CardEntity card = null, byte[] otherEarnings = null)
        {
            // Ann's record carries the given other-earnings bytes and Bob's carries none. The
            // clerk holds only the View right. Template ID 1 serves the fixed-template test.
            ModuleHost.WriteData(
                new List<Employee> { new Employee { emp_pin = "1", emp_Name = "Ann" }, new Employee { emp_pin = "2", emp_Name = "Bob" } },
                new List<PayrollRecord> { new PayrollRecord { ePin = "1", DateStart = Day, DateEnd = Day.AddDays(6), NetPay = 100, OtherEarnings = otherEarnings }, new PayrollRecord { ePin = "2", DateStart = Day, DateEnd = Day.AddDays(6), NetPay = 200 } },
                new List<User> { new User { Name = "clerk", Rights = new List<string> { "Report_Payroll.View" } } },
                new List<RepTemplate> { new RepTemplate { ID = 1, Name = "Pay lines", DataSourceType = ReportDataSource.Pay_Report_Dynamic, Template = Encoding.UTF8.GetBytes("<XtraReport DisplayName=\"Pay lines\" />") } },
                new List<CardEntity> { card ?? new CardEntity { ID = 1, Title = "Pay Report", DataSourceType = ReportDataSource.Pay_Report, TemplateMode = TemplateMode.Dynamic2, DType = (DateType)(-1) } });
            Module module;
            using (ModuleHost.Open("clerk", out module))
            {
                var filter = ModuleHost.All(module).OfType<UCReportFilter2>().Single();
                // The filter has exactly one combo box, so Single fails if its layout changes;
                // index 1 picks its second pay-group entry.
                ModuleHost.All(filter).OfType<ComboBox>().Single().SelectedIndex = 1;
                // The employee list is a private field and is reached by reflection. Checking
                // every item puts both Ann and Bob in the report.
                foreach (ListViewItem item in ((ListView)typeof(UCReportFilter2).GetField("lvEmps", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(filter)).Items) item.Checked = true;
                // Clicking the first card picture shows the preview, and that is when the override
                // above stores the viewer.
                ModuleHost.Click(ModuleHost.All(ModuleHost.Find<UCReportCards>(module, "ucReportCards1")).OfType<PictureBox>().First());
                using (module.Viewer.PreviewForm) test(module.Viewer);
            }
        }

        // Runs a command of the preview, answering its options dialog (OK), the save dialog (the
        // file) and the message boxes that follow (No, their texts kept); returns what it reported.
        static bool? Export(ReportPrintToolEx viewer, string command, string file, List<string> texts, int messages)
        {
            // This stays null unless the command calls the Action it was given, so a test can tell
            // reported false from never reported.
            bool? reported = null;
            // Each handler lives in a private field named after its command, e.g.
            // OnExportXlsItemClick, so a wrong name fails right here.
            var handler = (EventHandler<ExportItemClickEventArgs>)typeof(ReportPrintToolEx).GetField(command, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(viewer);
            // The answers follow the window order. The options dialog comes first: its first text
            // box is filled and OK is set. The save dialog comes next and is given the file.
            var answers = new List<Action<Form>> { f => { ModuleHost.All(f).OfType<TextBox>().First().Text = "secret"; f.DialogResult = DialogResult.OK; }, ModuleHost.Files(file) };
            // Then comes the given number of message boxes, each pressed No, e.g. to 'File saved
            // ,open or not?'. Their texts are kept when the list is not null.
            answers.AddRange(Enumerable.Repeat(ModuleHost.Press(DialogResult.No, texts), messages));
            // Run fails the test when fewer windows open than there are answers.
            ModuleHost.Run(() => handler(viewer, new ExportItemClickEventArgs { Action = ok => reported = ok }), answers.ToArray());
            return reported;
        }

        /// <summary>
        /// The extension picks the reader: '.xls' gives an HSSF (Excel 97) workbook, and anything
        /// else, such as '.xlsx', gives an XSSF one. Only the first sheet is read.
        /// </summary>
        static ISheet Sheet(string file)
        {
            using (var stream = File.OpenRead(file))
                return (file.EndsWith(".xls") ? (IWorkbook)new HSSFWorkbook(stream) : new XSSFWorkbook(stream)).GetSheetAt(0);
        }

        static string[] Cells(ISheet sheet, string column)
        {
            // Row 0 holds the headers. First throws when no header matches, so a renamed column
            // fails here.
            var index = sheet.GetRow(0).Cells.First(c => c.StringCellValue == column).ColumnIndex;
            // LastRowNum is the zero-based index of the last row. With a header and two employees
            // it is 2, so Range(1, 2) reads rows 1 and 2 as text.
            return Enumerable.Range(1, sheet.LastRowNum).Select(r => sheet.GetRow(r).GetCell(index).ToString()).ToArray();
        }

        [Fact]
        public void Excel97WritesTheDataTableOrShowsTheFailure()
        {
            Preview(viewer =>
            {
                var texts = new List<string>();
                var missing = Path.Combine(ModuleHost.DataFolder, "missing", "pay.xls");
                // A save into a folder that does not exist still reports true, but shows one
                // message whose text names the path.
                Assert.True(Export(viewer, "OnExportXlsItemClick", missing, texts, 1));
                Assert.Contains("missing", texts.Single());
                var file = Path.Combine(ModuleHost.DataFolder, "pay.xls");
                // The failure message stays in texts, so the saved-file prompt becomes entry 1.
                Assert.True(Export(viewer, "OnExportXlsItemClick", file, texts, 1));
                Assert.Equal("File saved ,open or not?", texts[1]);
                var sheet = Sheet(file);
                Assert.Equal(new[] { "1", "2" }, Cells(sheet, "ePin"));
                Assert.Equal(new[] { "Ann", "Bob" }, Cells(sheet, "empName"));
                Assert.Equal(new[] { "100", "200" }, Cells(sheet, "NetPay"));
                Assert.Equal(new[] { Day.ToString(), Day.ToString() }, Cells(sheet, "DateStart"));
            });
        }

        // A fixed template's lists (here the other earnings of a pay line) are written as JSON
        // text, by the Excel 97 and the Excel 2007 commands alike.
        [Fact]
        public void Excel97WritesListsAsText()
        {
            // RTemplateId 1 selects the stored 'Pay lines' template that Preview writes, so this
            // card reports through a fixed template.
            var card = new CardEntity { ID = 1, Title = "Pay lines", DataSourceType = ReportDataSource.Pay_Report_Dynamic, RTemplateId = 1, DType = (DateType)(-1) };
            var earnings = "[{\"Name\":\"Tip\",\"Amount\":3.5}]";
            Preview(viewer =>
            {
                foreach (var name in new[] { "lines.xls", "lines.xlsx" })
                {
                    var file = Path.Combine(ModuleHost.DataFolder, name);
                    // 'lines.xlsx' does not end with '.xls', so it takes the Excel 2007 command.
                    // Each save answers one message.
                    Assert.True(Export(viewer, name.EndsWith(".xls") ? "OnExportXlsItemClick" : "OnExportXlsxItemClick", file, new List<string>(), 1));
                    // Ann's cell holds the JSON given to her record. Bob's record has no other
                    // earnings, so his cell reads back as empty text.
                    Assert.Equal(new[] { earnings, "" }, Cells(Sheet(file), "OtherEarns"));
                }
            }, card, Encoding.UTF8.GetBytes(earnings));
        }

        [Fact]
        public void Excel2007SavesTheReportOrReportsTheFailure()
        {
            Preview(viewer =>
            {
                var texts = new List<string>();
                // Unlike the Excel 97 command, this one reports false and is given no message
                // answer. The Single check below confirms no text was added.
                Assert.False(Export(viewer, "OnExportXlsxItemClick", Path.Combine(ModuleHost.DataFolder, "missing", "pay.xlsx"), texts, 0));
                var file = Path.Combine(ModuleHost.DataFolder, "pay.xlsx");
                Assert.True(Export(viewer, "OnExportXlsxItemClick", file, texts, 1));
                Assert.Equal("File saved ,open or not?", texts.Single());
                Assert.Equal(new[] { "Ann", "Bob" }, Cells(Sheet(file), "empName"));
            });
        }

        // The file is saved, then the mail program started; where there is none the command
        // reports false.
        [Theory]
        [InlineData("OnExportXlsToMailItemClick", "pay.xls")]
        [InlineData("OnExportXlsxToMailItemClick", "pay.xlsx")]
        public void MailSavesTheFileThenStartsTheMailProgram(string command, string name)
        {
            Preview(viewer =>
            {
                var file = Path.Combine(ModuleHost.DataFolder, name);
                // NotNull accepts either result, because whether a mail program exists depends on
                // the machine. No message box is answered.
                Assert.NotNull(Export(viewer, command, file, null, 0));
                // The workbook must exist with both employees either way, which shows the file is
                // written before the mail program is tried.
                Assert.Equal(new[] { "Ann", "Bob" }, Cells(Sheet(file), "empName"));
            });
        }
    }
}
