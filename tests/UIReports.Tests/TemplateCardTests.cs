// Templates (list, add, design, delete or reset, import, export) and quick cards (add, edit,
// rename, remove, design) through the module's own buttons and card icons, the dialogs answered here.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using UI.Reports;
using Xunit;
using ZKTimeNet.BLL.Report;
using ZKTimeNet.BLL.System;
using ZKTimeNet.Entities.HR;
using ZKTimeNet.Entities.Report;
using ZKTimeNet.Entities.Report.Fixed;
using ZKTimeNet.ZKControl;
using static UIReports.Tests.ModuleHost;

namespace UIReports.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so the constructor and Dispose run around every
    /// test. They remove the override file and give each test its own temporary folder.
    /// </summary>
    public class TemplateCardTests : IDisposable
    {
        // The built-in Pay Report's override file, a plain file name in the current directory under Mono.
        const string Override = @"Templates\PayReport_300.xml";
        /// <summary>
        /// A minimal layout whose display name is 'Net pay'. It is the stored template, the import
        /// file content and the expected export bytes.
        /// </summary>
        static readonly byte[] Layout = Encoding.UTF8.GetBytes("<XtraReport DisplayName=\"Net pay\" />");
        /// <summary>
        /// A fresh folder per test for import and export files, removed in Dispose.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept so Dispose can close the module's form. It stays null if a test never calls Open.
        /// </summary>
        Form host;
        UCReportModulePay module;

        /// <summary>
        /// A leftover override from another test would replace the embedded built-in layout, so it
        /// is deleted before anything opens.
        /// </summary>
        public TemplateCardTests() { File.Delete(Override); Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            // The form is disposed before the files are removed.
            if (host != null) host.Dispose();
            File.Delete(Override);
            Directory.Delete(dir, true);
        }

        // Stored: one employee, the user with the given rights, the Pay_Report template "Net pay" (ID 1), the cards.
        void Open(string rights, params CardEntity[] cards)
        {
            // Rights are space-separated short names: 'Update Delete View' becomes
            // Report_Payroll.Update, Report_Payroll.Delete and Report_Payroll.View. No cards still
            // writes an empty card table.
            WriteData(new List<Employee> { new Employee { emp_pin = "1", emp_Name = "Ann" } },
                new List<User> { new User { Name = "u", Rights = rights.Split(' ').Select(r => "Report_Payroll." + r).ToList() } },
                new List<RepTemplate> { new RepTemplate { ID = 1, Name = "Net pay", DataSourceType = ReportDataSource.Pay_Report, Template = Layout } },
                cards.ToList());
            host = ModuleHost.Open("u", out module);
        }

        /// <summary>
        /// The default grants all three rights.
        /// </summary>
        void Open(params CardEntity[] cards) { Open("Update Delete View", cards); }

        /// <summary>
        /// Card 1 points at stored template 1. DType defaults to -1, the case that follows the
        /// filter's dates, and both own dates are today.
        /// </summary>
        static CardEntity StoredCard(DateType type = (DateType)(-1)) { return new CardEntity { ID = 1, Title = "Net", DataSourceType = ReportDataSource.Pay_Report, RTemplateId = 1, DType = type, DateFrom = DateTime.Today, DateTo = DateTime.Today }; }

        /// <summary>
        /// Reads the grid's current data source on every access, so it reflects a reload.
        /// </summary>
        List<RepTemplate> Listed { get { return (List<RepTemplate>)Find<GridControl>(module, "dGCFixedTemplates").DataSource; } }
        object FocusedTemplate { get { return ((GridView)Find<GridControl>(module, "dGCFixedTemplates").MainView).GetFocusedRow(); } }
        /// <summary>
        /// Reads back through the BLL what was persisted, apart from what the grid shows.
        /// </summary>
        static List<RepTemplate> Stored(ReportDataSource source = ReportDataSource.Pay_Report) { return new RepTemplateBLL().GetEntities(source); }
        /// <summary>
        /// Counts only cards whose source type lies between 300 and 399.
        /// </summary>
        static List<CardEntity> Cards { get { return new CardEntityBLL().GetListBySourceType(300, 399); } }
        UCReportCards CardPanel { get { return Find<UCReportCards>(module, "ucReportCards1"); } }
        QuickCard[] Shown { get { return CardPanel.BindSource.ToArray(); } }

        void Focus(string grid, int row)
        {
            // The grid's first child control is driven as a DataGridView. Setting its current cell
            // moves the focused row.
            var view = (DataGridView)Find<GridControl>(module, grid).Controls[0];
            view.CurrentCell = view.Rows[row].Cells[0];
        }

        /// <summary>
        /// Clicks the named button while Run answers the dialogs it opens, in order.
        /// </summary>
        void Push(string button, params Action<Form>[] answers) { Run(() => Click(Find<PictureEdit>(module, button)), answers); }

        // A card's picture (x null) or its icon at x: 2 edit, 20 design, 100 remove.
        void ClickCard(int? x, params Action<Form>[] answers)
        {
            // The first tile's first child is the card picture. Its icons are its own child
            // controls.
            var pic = CardPanel.Controls[0].Controls[0];
            // Icons are identified by their Left coordinate, and Single fails unless exactly one
            // icon sits at x.
            Run(() => Click(x == null ? pic : pic.Controls.Cast<Control>().Single(c => c.Left == x)), answers);
        }

        /// <summary>
        /// Loads a layout into a report to read its display name back, since the names live inside
        /// the layout bytes.
        /// </summary>
        static string DisplayName(byte[] layout) { var r = new XtraReport(); r.LoadLayoutFromXml(new MemoryStream(layout)); return r.DisplayName; }

        [Fact]
        public void ListsTheSourcesBuiltInTemplatesThenItsStoredOnes()
        {
            Open();
            // Built-in rows come first and stored rows after them.
            Assert.Equal(new[] { "Pay Report Built-in", "Net pay Custom" }, Listed.Select(t => t.Name + " " + t.TemplateTypeDes));
            // The second row focused, the new source's single row takes the focus.
            Focus("dGCFixedTemplates", 1);
            Find<ComboBox>(module, "comDBSource1").SelectedIndex = 1;
            Assert.Equal(new[] { "Pay Configuration Built-in" }, Listed.Select(t => t.Name + " " + t.TemplateTypeDes));
            // Assert.Same checks that the focused row is the very first object in the list, not an
            // equal copy.
            Assert.Same(Listed[0], FocusedTemplate);
            string title = null;
            // Only the designer window is answered and it is closed unchanged. Its title shows
            // which template the design button acted on.
            Push("btnDesignTemplate1", f => { title = f.Text; f.Close(); });
            Assert.Equal("Pay Configuration", title);
            // A reload (as after a save) focuses the first row too.
            Find<ComboBox>(module, "comDBSource1").SelectedIndex = 0;
            Focus("dGCFixedTemplates", 1);
            // The refresh handler is called by reflection, as a save would call it.
            Call(module, "OnRefreshGridViewLeft");
            Assert.Same(Listed[0], FocusedTemplate);
        }

        [Fact]
        public void AddStoresTheChangedNewReportAsATemplate()
        {
            DataSet schema = null;
            Open();
            // The designer answer captures the report's data set and renames it 'Overtime'. Yes
            // answers the save prompt that follows.
            Push("btnAddTemplate1", Design("Overtime", r => schema = (DataSet)r.DataSource), Press(DialogResult.Yes));
            Assert.True(schema.Tables.Contains("Table2"));
            var added = Stored().Last();
            // The stored name, the display name inside the layout and the Customize type must all
            // match.
            Assert.Equal(new object[] { "Overtime", "Overtime", TemplateType.Customize }, new object[] { added.Name, DisplayName(added.Template), added.TemplateType });
            Assert.Equal("Overtime", Listed.Last().Name);
        }

        [Fact]
        public void DesignSavesAStoredTemplateBack()
        {
            Open();
            Focus("dGCFixedTemplates", 1);
            Push("btnDesignTemplate1", Design("Net pay 2"), Press(DialogResult.Yes));
            // Single shows that the design updated the template in place and added none.
            var saved = Stored().Single();
            Assert.Equal(new[] { "Net pay 2", "Net pay 2" }, new[] { saved.Name, DisplayName(saved.Template) });
        }

        [Fact]
        public void DesignWritesABuiltInTemplateToItsOverrideFile()
        {
            Open();
            Focus("dGCFixedTemplates", 0);
            // Row 0 is the built-in template. Saving it writes the override file and leaves the
            // stored 'Net pay' untouched.
            Push("btnDesignTemplate1", Design("Payslips"), Press(DialogResult.Yes));
            Assert.Equal("Payslips", DisplayName(File.ReadAllBytes(Override)));
            // The listed built-in row now carries exactly the override file's bytes.
            Assert.Equal(File.ReadAllBytes(Override), Listed[0].Template);
            Assert.Equal("Net pay", Stored().Single().Name);
        }

        [Fact]
        public void DeleteRemovesAStoredTemplate()
        {
            Open();
            Focus("dGCFixedTemplates", 1);
            var texts = new List<string>();
            // A single confirmation is answered Yes, and its text must not be empty.
            Push("btnDeleteTemplate1", Press(DialogResult.Yes, texts));
            Assert.NotEmpty(texts.Single());
            Assert.Empty(Stored());
            Assert.Equal(new[] { "$PayReport_300" }, Listed.Select(t => t.FileName));
        }

        [Fact]
        public void DeleteResetsABuiltInTemplate()
        {
            var texts = new List<string>();
            // The override exists before the module opens, so the built-in row starts out as
            // 'Mine'.
            File.WriteAllText(Override, "<XtraReport DisplayName=\"Mine\" />");
            Open();
            Focus("dGCFixedTemplates", 0);
            // Yes confirms the reset and OK closes the message that reports it.
            Push("btnDeleteTemplate1", Press(DialogResult.Yes), Press(DialogResult.OK, texts));
            Assert.False(File.Exists(Override));
            Assert.Equal(new[] { "Reset To Base Template Succeed" }, texts);
            Assert.Equal("$PayReport_300", Listed[0].FileName);
            // After the reset the row's layout no longer comes from the deleted file.
            Assert.NotEqual("Mine", DisplayName(Listed[0].Template));
        }

        [Fact]
        public void ImportStoresAFileAsATemplateOfTheChosenSource()
        {
            // Only the last extension is stripped: 'Bonus.v2.xml' is stored as 'Bonus.v2'.
            var file = Path.Combine(dir, "Bonus.v2.xml");
            File.WriteAllBytes(file, Layout);
            Open();
            // Index 1 is the Pay_Config source, so the import is stored under it.
            Find<ComboBox>(module, "comDBSource1").SelectedIndex = 1;
            Push("btnImportTemplate1", Files(file));
            var imported = Stored(ReportDataSource.Pay_Config).Single();
            Assert.Equal("Bonus.v2", imported.Name);
            Assert.Equal(Layout, imported.Template);
            Assert.Equal("Bonus.v2", Listed.Last().Name);
        }

        [Fact]
        public void ExportWritesTheLayoutBytesUnchanged()
        {
            var file = Path.Combine(dir, "out.xml");
            Open();
            Focus("dGCFixedTemplates", 1);
            // Row 1 is the stored template, so its layout bytes are written to the chosen file.
            Push("btnExportTemplate1", Files(file));
            Assert.Equal(Layout, File.ReadAllBytes(file));
        }

        [Fact]
        public void AddsACardFromAFixedTemplate()
        {
            Open();
            Focus("dGCFixedTemplates", 1);
            Push("btnAddQuickCard1", Card("Monthly"));
            var card = Cards.Single();
            // A card added from the fixed list records template ID 1, Fixed mode and DType -1.
            Assert.Equal(new object[] { "Monthly", 1, TemplateMode.Fixed, -1 }, new object[] { card.Title, card.RTemplateId, card.TemplateMode, (int)card.DType });
            Assert.Equal("Monthly", Shown.Single().Title);
        }

        [Fact]
        public void AddsACardFromTheDynamicList()
        {
            Open();
            // Index 1 of the template-type combo shows the dynamic list that the second add button
            // works on.
            Find<ComboBox>(module, "comTemplateType").SelectedIndex = 1;
            Focus("dGCDynamicTemplates", 0);
            Push("btnAddQuickCard2", Card("Slips"));
            var card = Cards.Single();
            Assert.Equal(new object[] { "Slips", ReportDataSource.Pay_Report, TemplateMode.Dynamic2 }, new object[] { card.Title, card.DataSourceType, card.TemplateMode });
            Assert.Equal("Slips", Shown.Single().Title);
        }

        [Fact]
        public void EditsACardThroughTheDialog()
        {
            Open(StoredCard());
            // Icon 2 is edit. Choosing an own range stores DType 0 with the given dates.
            ClickCard(2, Card("March", new DateTime(2021, 3, 1), new DateTime(2021, 3, 31)));
            var card = Cards.Single();
            Assert.Equal(new object[] { "March", 0, new DateTime(2021, 3, 1), new DateTime(2021, 3, 31) }, new object[] { card.Title, (int)card.DType, card.DateFrom, card.DateTo });
            Assert.Equal("March", Shown.Single().Title);
        }

        [Fact]
        public void RenamesACardInPlace()
        {
            Open(StoredCard());
            var tile = CardPanel.Controls[0];
            // Clicking the title label swaps in a text box, and Enter commits the new title.
            Click(tile.Controls.OfType<Label>().Single());
            var box = tile.Controls.OfType<TextBox>().Single();
            box.Text = "Renamed";
            Call(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal("Renamed", Cards.Single().Title);
            Assert.Equal("Renamed", Shown.Single().Title);
        }

        [Fact]
        public void RemovesACard()
        {
            Open(StoredCard());
            // Icon 100 removes the card at once, with no dialog answered.
            ClickCard(100);
            Assert.Empty(Cards);
            Assert.Empty(Shown);
        }

        [Fact]
        public void DesignIconOpensTheDesignerOnTheCardsTemplate()
        {
            string opened = null;
            Open(StoredCard());
            // Icon 20 opens the designer on template 1, whose name is read before the rename. Yes
            // saves the new name back to that stored template.
            ClickCard(20, Design("Net pay 3", r => opened = r.DisplayName), Press(DialogResult.Yes));
            Assert.Equal("Net pay", opened);
            Assert.Equal("Net pay 3", DisplayName(Stored().Single().Template));
        }

        [Fact]
        public void WithoutTheDeleteRightDeleteIsOffAndAddAndDesignStayOn()
        {
            // Without Delete only the delete button is disabled. Update still enables add, design
            // and the card's design icon.
            Open("Update View", StoredCard());
            Assert.False(Find<PictureEdit>(module, "btnDeleteTemplate1").Enabled);
            Assert.True(Find<PictureEdit>(module, "btnAddTemplate1").Enabled && Find<PictureEdit>(module, "btnDesignTemplate1").Enabled);
            Assert.True(Shown.Single().LeftTopExIconVisiblity);
        }

        [Fact]
        public void WithoutTheUpdateRightACardAddedOrRenamedKeepsItsDesignIconHidden()
        {
            Open("Delete View");
            Focus("dGCFixedTemplates", 1);
            Push("btnAddQuickCard1", Card("Monthly"));
            // Without Update the design icon stays hidden on a new card, and the rename below must
            // not bring it back.
            Assert.False(Shown.Single().LeftTopExIconVisiblity);
            var tile = CardPanel.Controls[0];
            Click(tile.Controls.OfType<Label>().Single());
            tile.Controls.OfType<TextBox>().Single().Text = "Renamed";
            Call(tile.Controls.OfType<TextBox>().Single(), "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal("Renamed", Shown.Single().Title);
            Assert.False(Shown.Single().LeftTopExIconVisiblity);
        }

        [Fact]
        public void AnOverrideFileWinsOverTheEmbeddedLayout()
        {
            XtraReport opened = null;
            // The override adds a band holding one label named labMine, which the embedded layout
            // would not contain.
            File.WriteAllText(Override, "<XtraReport DisplayName=\"Mine\"><Control Type=\"DetailBand\"><Control Type=\"XRLabel\" Name=\"labMine\" /></Control></XtraReport>");
            // The card names the built-in through FName, so it opens the built-in layout, here
            // read from the override.
            Open(new CardEntity { ID = 1, Title = "Pay", DataSourceType = ReportDataSource.Pay_Report, FName = "$PayReport_300", DType = (DateType)(-1) });
            // A null display name means nothing is changed, so no save prompt needs an answer.
            ClickCard(20, Design(null, r => opened = r));
            Assert.Equal("labMine", opened.Bands.Single().Controls.Single().Name);
        }

        [Fact]
        public void AMalformedImportFileIsReportedAndSkippedAndTheNextStored()
        {
            var texts = new List<string>();
            string bad = Path.Combine(dir, "bad.xml"), good = Path.Combine(dir, "good.xml");
            // The unclosed element makes this file fail to load.
            File.WriteAllText(bad, "<XtraReport>");
            File.WriteAllBytes(good, Layout);
            Open();
            // Two paths are typed quoted into the file box. The single message is answered OK, and
            // loading continues with the next file.
            Push("btnImportTemplate1", Files(bad, good), Press(DialogResult.OK, texts));
            Assert.StartsWith(bad, texts.Single());
            // The bad file is skipped, and the good one is stored after 'Net pay' under its name
            // without extension.
            Assert.Equal(new[] { "Net pay", "good" }, Stored().Select(t => t.Name));
        }

        [Fact]
        public void ACardWithDTypeMinusOneReportsOverTheFiltersDatesOtherwiseOverItsOwnRange()
        {
            // This second card has DType 0 and its own range starting on 1 March 2021. The first
            // card keeps DType -1.
            var own = StoredCard((DateType)0);
            own.ID = 2;
            own.DateFrom = new DateTime(2021, 3, 1);
            Open(StoredCard(), own);
            // The filter field is private to the base module class, so reflection reaches it to
            // check Ann.
            var filter = typeof(UCReportModuleBase).GetField("ucReportFilter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(module);
            ((ListView)filter.GetType().GetField("lvEmps", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(filter)).Items[0].Checked = true;
            // This table holds the values of the last report run. Row 0 is read after each click.
            var special = (DataTable)typeof(UCReportModuleBase).GetField("dtSpecialValues", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(module);
            var dates = new List<DateTime>();
            foreach (Control tile in CardPanel.Controls)
            {
                // Each report run shows one message, which is pressed OK.
                Run(() => Click(tile.Controls[0]), Press(DialogResult.OK));
                dates.Add((DateTime)special.Rows[0]["ReportDateFrom"]);
            }
            // The DType -1 card must start on the first of the current month (on the 17th, 16 days
            // back), which is the filter's start date. The own-range card must start on its own
            // date.
            Assert.Equal(new[] { DateTime.Today.AddDays(1 - DateTime.Today.Day), new DateTime(2021, 3, 1) }, dates);
        }
    }
}
