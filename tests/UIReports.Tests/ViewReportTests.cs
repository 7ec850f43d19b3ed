// Viewing reports: a quick card clicked in the module (as the example hosts it) builds its data from
// the stored records and opens the preview, or says there is no data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using UI.Reports;
using Xunit;
using ZKTimeNet.BLL.System;
using ZKTimeNet.Entities.Attendance;
using ZKTimeNet.Entities.HR;
using ZKTimeNet.Entities.Payroll;
using ZKTimeNet.Entities.Paysystem;
using ZKTimeNet.Entities.Report;
using ZKTimeNet.Entities.Terminals;
using ZKTimeNet.UI.PayAlgorithm;
using ZKTimeNet.UI.PayAlgorithm.Algorithm;
using ZKTimeNet.UI.PayAlgorithm.DynamicCompiler;

namespace UIReports.Tests
{
    /// <summary>
    /// Each test writes a complete store through ModuleHost, opens the payroll report module as a
    /// user and checks the DataSet that the preview receives. Table 1 of that DataSet holds the
    /// report rows and table 0 holds the special values row.
    /// </summary>
    public class ViewReportTests
    {
        /// <summary>
        /// Rec stamps every record with this range, so a filter that does not overlap it finds
        /// nothing, as in NoRecordCompletesTheBarAndSaysNoData.
        /// </summary>
        static readonly DateTime Nov1 = new DateTime(2026, 11, 1), Nov30 = new DateTime(2026, 11, 30);
        /// <summary>
        /// The exact message text the module is expected to show when a click yields no rows. It is
        /// compared by equality against the messages list.
        /// </summary>
        const string NoData = "No data for the chosen employees and dates.";

        /// <summary>
        /// The name is "Emp " plus the PIN, so empName columns can be checked against PIN order:
        /// PIN "9" gives "Emp 9".
        /// </summary>
        static Employee Emp(string pin) { return new Employee { emp_pin = pin, emp_Name = "Emp " + pin }; }

        /// <summary>
        /// Every record covers the whole filter range and the same TimePeriod. With no results
        /// passed, FormulaResults is an empty list.
        /// </summary>
        static PayrollRecord Rec(string pin, decimal net, params FormulaResult[] results)
        {
            return new PayrollRecord { ePin = pin, TimePeriod = "2026-11", DateStart = Nov1, DateEnd = Nov30, NetPay = net, FormulaResults = results.ToList() };
        }

        /// <summary>
        /// A null file name makes a Dynamic2 card, which is the plain Pay Report. A name gives a
        /// Fixed template card. ID 1 and DType -1 are defaults that the date test overrides for its
        /// second card.
        /// </summary>
        static CardEntity Card(string title, ReportDataSource source, string fname = null)
        {
            return new CardEntity { ID = 1, Title = title, DataSourceType = source, TemplateMode = fname == null ? TemplateMode.Dynamic2 : TemplateMode.Fixed, FName = fname, DType = (DateType)(-1) };
        }

        /// <summary>
        /// Data stays null when no preview opened, and that is how the "no data" and missing-right
        /// cases are recognised.
        /// </summary>
        class Shown { public DataSet Data; public string Title; public List<string> Messages; }

        // Writes the data with the cards and a user "clerk" holding the view right, opens the module,
        // sets the filter and clicks each card in turn; per card the preview's data (closed; null
        // when none opened), its title and the messages shown.
        static Shown[] View(CalculateType group, string[] pins, List<CardEntity> cards, params IList[] data)
        {
            // The cards and the clerk user are appended after the caller's lists, so each call
            // writes one complete store. The single right string is what lets a click through.
            ModuleHost.WriteData(data.Concat(new IList[] { cards, new List<User> { new User { Name = "clerk", Rights = new List<string> { "Report_Payroll.View" } } } }).ToArray());
            UCReportModulePay module;
            using (ModuleHost.Open("clerk", out module))
            {
                ModuleHost.Filter(module, group, Nov1, Nov30, pins);
                // ToArray forces every click and preview while the module is still open. A lazy
                // sequence would run only after the using block had disposed it.
                return cards.Select(c =>
                {
                    var shown = new Shown { Messages = ModuleHost.ClickCard(module, c.Title) };
                    // Preview is read right after its click, so each Shown pairs one click with
                    // its own preview and title.
                    shown.Data = ModuleHost.Preview(out shown.Title);
                    return shown;
                }).ToArray();
            }
        }

        // The rows the one card shows, no message shown.
        static DataTable Rows(Shown[] shown)
        {
            // Single also asserts that exactly one card was viewed.
            Assert.Empty(shown.Single().Messages);
            return shown[0].Data.Tables[1];
        }

        /// <summary>
        /// Values come back in row order, so the asserts check sort order as well as content. A
        /// missing value appears as DBNull.Value.
        /// </summary>
        static object[] Column(DataTable table, string column) { return table.Rows.Cast<DataRow>().Select(r => r[column]).ToArray(); }

        [Fact]
        public void PayReportCardShowsOneRowARecordInPinOrderWithTheFormulaColumns()
        {
            // The filter lists "10" before "9", but the rows are expected as "9", "10", so order
            // comes from the PIN sort and not the filter. Record "9" has no results, so its
            // formula cells are DBNull.
            var shown = View(CalculateType.Monthly, new[] { "10", "9" }, new List<CardEntity> { Card("Pay report", ReportDataSource.Pay_Report) },
                new List<Employee> { Emp("10"), Emp("9") },
                new List<Formula> { new Formula { Id = 5, Name = "Bonus" } },
                new List<PayrollRecord> { Rec("10", 100m, new FormulaResult { FormulaType = FormulaTypeEnum.Dynamic, FormulaId = 5, Result = 12.5m }, new FormulaResult { FormulaType = FormulaTypeEnum.CTCTax, KeyName = "Tax", Result = 3m }), Rec("9", 90m) });
            var rows = Rows(shown);
            Assert.Equal("Pay report", shown[0].Title);
            Assert.Equal(new object[] { "9", "10" }, Column(rows, "ePin"));
            Assert.Equal(new object[] { 90m, 100m }, Column(rows, "NetPay"));
            // The Dynamic result's column is named from its FormulaId, giving formula_5. The
            // CTCTax result sets only KeyName and is expected in column formula_-1.
            Assert.Equal(new object[] { DBNull.Value, 12.5m }, Column(rows, "formula_5"));
            Assert.Equal(new object[] { DBNull.Value, 3m }, Column(rows, "formula_-1"));
        }

        [Fact]
        public void PayConfigTemplateListsTheFormulasReadableUnderTheSpecialValues()
        {
            // A Pay_Config card lists the stored formulas rather than payroll records. The
            // StatisticItem with code 2 supplies the "Overtime" text used for PC2 codes.
            var shown = View(CalculateType.Monthly, new[] { "9" }, new List<CardEntity> { Card("Formulas", ReportDataSource.Pay_Config, "$PayConfig_301") },
                new List<Employee> { Emp("9") },
                new List<StatisticItem> { new StatisticItem { item_code = 2, item_Text = "Overtime" } },
                new List<Formula>
                {
                    new Formula { Id = 1, Name = "Bonus", PaymentType = 0, EarnFrom = 1, TaxMode = 0, FormulaExpression = "[BS]*0.1+[PC2_h]*2", Conditions = "&&[CTC]\\>1000" },
                    new Formula { Id = 2, Name = "Loan", PaymentType = 1, DeductFrom = 1, TaxMode = 1, FormulaExpression = "[PC2_d]" }
                });
            // The expected texts show how codes are expanded. [BS] becomes Basic Salary, and PC2
            // takes the item text plus Hours for _h or Days for _d. In the condition, the leading
            // && and the escaping backslash are dropped, and an unset condition gives "".
            var rows = Rows(shown);
            Assert.Equal("Pay Configuration", shown[0].Title);
            Assert.Equal(new object[] { "Bonus", "Loan" }, Column(rows, "Name"));
            Assert.Equal(new object[] { "Earning", "Deduction" }, Column(rows, "PaymentType_Text"));
            Assert.Equal(new object[] { "[Basic Salary]*0.1+[Overtime Hours]*2", "[Overtime Days]" }, Column(rows, "FormulaExpression_Text"));
            Assert.Equal(new object[] { "[Cost To Company] >1000", "" }, Column(rows, "Conditions_Description"));
            Assert.Equal(new object[] { "Before Tax", "After Tax" }, Column(rows, "TaxMode_Text"));
            // EarnFrom and DeductFrom are both 1, yet they read "Third" for the earning and
            // "Employee" for the deduction, so the text depends on PaymentType.
            Assert.Equal(new object[] { "Third", "Employee" }, Column(rows, "MoneyFrom_Text"));
            // PID 1 on every row ties it to the special values row. The single foreign key points
            // at table 0.
            Assert.Equal(new object[] { 1, 1 }, Column(rows, "PID"));
            Assert.Same(shown[0].Data.Tables[0], rows.Constraints.OfType<ForeignKeyConstraint>().Single().RelatedTable);
        }

        [Fact]
        public void PayReportTemplateShowsThePayReportRows()
        {
            // A fixed template over the same Pay_Report source still gives rows in numeric PIN
            // order, with empName filled from the employee.
            var rows = Rows(View(CalculateType.Monthly, new[] { "10", "9" }, new List<CardEntity> { Card("Net pay", ReportDataSource.Pay_Report, "$PayReport_300") },
                new List<Employee> { Emp("10"), Emp("9") }, new List<PayrollRecord> { Rec("10", 100m), Rec("9", 90m) }));
            Assert.Equal(new object[] { "Emp 9", "Emp 10" }, Column(rows, "empName"));
            Assert.Equal(new object[] { 90m, 100m }, Column(rows, "NetPay"));
        }

        // Hourly: a row for each hourly detail of each formula result, one for a result without
        // details, one for a record without results.
        [Fact]
        public void PayReport2TemplateShowsTheHourlyDetails()
        {
            // The first detail has work code 1 with stored round times. The second has work code
            // 0, which has no stored name and no round times.
            var details = new List<HourlyDetail>
            {
                new HourlyDetail { WorkCode = 1, Date = Nov1, RoundIn = Nov1.AddHours(8), RoundOut = Nov1.AddHours(12), Minutes = 240, RoundHours = 4, HourlyPayment = 10m, Amount = 40m },
                new HourlyDetail { WorkCode = 0, Date = Nov1.AddDays(1), Minutes = 60, RoundHours = 1, HourlyPayment = 10m, Amount = 10m }
            };
            var rows = Rows(View(CalculateType.Hourly, new[] { "10", "9" }, new List<CardEntity> { Card("Hours", ReportDataSource.Pay_Report2, "$PayReport2_302") },
                new List<Employee> { Emp("10"), Emp("9") },
                new List<Workcode> { new Workcode { wc_code = 1, wc_name = "Site A" } },
                new List<PayrollRecord>
                {
                    Rec("9", 50m, new FormulaResult { FormulaName = "Hours", Result = 50m, HourlyDetails = details }, new FormulaResult { FormulaName = "Bonus", Result = 5m }),
                    Rec("10", 20m)
                }));
            // PIN 9 comes first: two rows for the Hours details, then one for Bonus, which has no
            // details. PIN 10 has no results and gives one row with DBNull formula cells.
            Assert.Equal(new object[] { "9", "9", "9", "10" }, Column(rows, "ePin"));
            Assert.Equal(new object[] { "Hours", "Hours", "Bonus", DBNull.Value }, Column(rows, "FormulaName"));
            // A work code with no stored name takes none, not the name of the detail before.
            Assert.Equal(new object[] { "Site A", "", "", DBNull.Value }, Column(rows, "WorkCodeName"));
            Assert.Equal(new object[] { 40m, 10m, DBNull.Value, DBNull.Value }, Column(rows, "Amount"));
            // RoundInString is hours:minutes when RoundIn is set and "" when it is not. A row
            // without a detail has DBNull.
            Assert.Equal(new object[] { "08:00", "", "", DBNull.Value }, Column(rows, "RoundInString"));
        }

        [Fact]
        public void PayReportDynamicTemplateShowsVariablesOtherComponentsAndResults()
        {
            // Stored variable texts of "x" are replaced by readable names where a name is known.
            // PC7_h matches no StatisticItem, so it keeps its stored "Kept".
            var rec = Rec("9", 90m, new FormulaResult { FormulaName = "Bonus", Result = 5m });
            rec.VariableData = JsonConvert.SerializeObject(new[] { new Variable { name = "ctc", Text = "x" }, new Variable { name = "PC2_h", Text = "x" }, new Variable { name = "PC7_h", Text = "Kept" } });
            // Other earnings are stored as UTF-8 JSON bytes. OtherDeductions is left unset, which
            // is why its cell is DBNull.
            rec.OtherEarnings = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new[] { new OtherComponent { Name = "Tip", Amount = 3m } }));
            var row = Rows(View(CalculateType.Monthly, new[] { "9" }, new List<CardEntity> { Card("Details", ReportDataSource.Pay_Report_Dynamic, "$PayReportDynamic_303") },
                new List<Employee> { Emp("9") }, new List<StatisticItem> { new StatisticItem { item_code = 2, item_Text = "Overtime" } }, new List<PayrollRecord> { rec })).Rows.Cast<DataRow>().Single();
            // ctc reads "Cost To Company". PC2_h reads the plain item text "Overtime", without the
            // Hours suffix that Pay_Config adds.
            Assert.Equal(new[] { "Cost To Company", "Overtime", "Kept" }, ((List<Variable>)row["Variables"]).Select(v => v.Text));
            Assert.Equal("Tip", ((List<OtherComponent>)row["OtherEarns"]).Single().Name);
            Assert.Equal(DBNull.Value, row["OtherDeductions"]);
            Assert.Equal("Bonus", ((List<FormulaResult>)row["FormulaResults"]).Single().FormulaName);
        }

        // DType -1: the filter's dates; any other: the card's own range. No employee checked: "no
        // data". Without the view right a click does nothing.
        [Fact]
        public void CardDatesCheckedEmployeesAndTheViewRightDecideWhatShows()
        {
            // This record lies in the month before the filter, so only a card with its own range
            // can reach it.
            var oct = new PayrollRecord { ePin = "9", TimePeriod = "2026-10", DateStart = Nov1.AddMonths(-1), DateEnd = Nov1.AddDays(-1), NetPay = 80m };
            var own = Card("October", ReportDataSource.Pay_Report_Dynamic, "$PayReportDynamic_303");
            own.ID = 2;
            // A DType other than -1 makes the card use its DateFrom/DateTo, which here match the
            // earlier record exactly.
            own.DType = 0;
            own.DateFrom = oct.DateStart;
            own.DateTo = oct.DateEnd;
            ModuleHost.WriteData(
                new List<Employee> { Emp("9") },
                new List<PayrollRecord> { oct, Rec("9", 90m) },
                new List<User> { new User { Name = "clerk", Rights = new List<string> { "Report_Payroll.View" } }, new User { Name = "guest", Rights = new List<string>() } },
                new List<CardEntity> { Card("Filter dates", ReportDataSource.Pay_Report_Dynamic, "$PayReportDynamic_303"), own });
            string title;
            UCReportModulePay module;
            using (ModuleHost.Open("clerk", out module))
            {
                ModuleHost.Filter(module, CalculateType.Monthly, Nov1, Nov30, "9");
                Assert.Empty(ModuleHost.ClickCard(module, "Filter dates"));
                // The filter-dates card sees only the in-range record, with net pay 90.
                Assert.Equal(new object[] { 90m }, Column(ModuleHost.Preview(out title).Tables[1], "NetPay"));
                Assert.Empty(ModuleHost.ClickCard(module, "October"));
                var ds = ModuleHost.Preview(out title);
                Assert.Equal(new object[] { 80m }, Column(ds.Tables[1], "NetPay"));
                // The special row's ReportDateFrom follows the card's own range, not the filter.
                Assert.Equal(oct.DateStart, ds.Tables[0].Rows[0]["ReportDateFrom"]);
                // Filtering with no PINs leaves no employee checked.
                ModuleHost.Filter(module, CalculateType.Monthly, Nov1, Nov30);
                Assert.Equal(new[] { NoData }, ModuleHost.ClickCard(module, "Filter dates"));
                Assert.Null(ModuleHost.Preview(out title));
            }
            using (ModuleHost.Open("guest", out module))
            {
                ModuleHost.Filter(module, CalculateType.Monthly, Nov1, Nov30, "9");
                // Without the right, the click shows no message and opens no preview, so it fails
                // silently rather than saying "no data".
                Assert.Empty(ModuleHost.ClickCard(module, "Filter dates"));
                Assert.Null(ModuleHost.Preview(out title));
            }
        }

        [Fact]
        public void EveryFixedReportHasTheSpecialValuesRowAsTableZero()
        {
            // A real 4×4 PNG is written beside the test binary, so the company's logo path points
            // at a loadable image.
            var logo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logo.png");
            using (var bmp = new Bitmap(4, 4)) bmp.Save(logo, ImageFormat.Png);
            var rows = Rows(View(CalculateType.Monthly, new[] { "9" }, new List<CardEntity> { Card("Formulas", ReportDataSource.Pay_Config, "$PayConfig_301") },
                new List<Employee> { Emp("9") }, new List<Formula> { new Formula { Id = 1, Name = "Bonus" } },
                new List<Company> { new Company { cmp_name = "Acme", cmp_address1 = "1 Main St", cmp_phone = "555", cmp_website = "acme.test", cmp_logo = logo } }));
            var special = rows.DataSet.Tables[0].Rows.Cast<DataRow>().Single();
            // Title comes from the card and dates from the filter. The date string is in
            // year-month-day form, and the company fields and label texts are taken as stored.
            Assert.Equal(new object[] { 1, "Formulas", Nov1, Nov30, "2026-11-01", "Acme", "1 Main St", "555", "acme.test", "PIN", "Basic Salary" },
                new[] { "PID", "ReportTitle", "ReportDateFrom", "ReportDateTo", "ReportDateFromString", "CompanyName", "CompanyAddr", "CompanyPhone", "CompanyWebSite", "LabEmpUID", "LabPayBasicSalary" }.Select(c => special[c]));
            // CompanyLogo holds an Image loaded from the path, not the path string.
            Assert.IsAssignableFrom<Image>(special["CompanyLogo"]);
        }
        /// <summary>
        /// The plain Pay Report and a dynamic template are viewed together, to show that both paths
        /// apply the same sorting and numbering.
        /// </summary>
        static readonly List<CardEntity> PayReportAndDetails = new List<CardEntity> { Card("Pay report", ReportDataSource.Pay_Report), Card("Details", ReportDataSource.Pay_Report_Dynamic, "$PayReportDynamic_303") };

        // Two PINs that both read as numbers compare as numbers, any other pair as text.
        [Fact]
        public void PinsSortAsNumbersWhereBothAreNumbersElseAsText()
        {
            // "9" and "10" compare as numbers, giving 9 before 10. "A10" and "A2" compare as text,
            // where '1' precedes '2'. A number against text also compares as text, and "10"
            // precedes "A10".
            var pins = new[] { "A2", "10", "A10", "9" };
            foreach (var shown in View(CalculateType.Monthly, pins, PayReportAndDetails, pins.Select(Emp).ToList(), pins.Select(p => Rec(p, 1m)).ToList()))
                Assert.Equal(new object[] { "9", "10", "A10", "A2" }, Column(shown.Data.Tables[1], "ePin"));
        }

        // eIndex: the Pay Report numbers every checked employee in PIN order, the templates only
        // those with records.
        [Fact]
        public void EIndexNumbersEmployeesInPinOrder()
        {
            var shown = View(CalculateType.Monthly, new[] { "10", "9", "8" }, PayReportAndDetails, new[] { "10", "9", "8" }.Select(Emp).ToList(), new List<PayrollRecord> { Rec("10", 1m), Rec("8", 1m) });
            // The Pay Report numbers all checked employees, 8 as 0, 9 as 1 and 10 as 2, but shows
            // rows only for 8 and 10. The template numbers only those with records, 0 and 1.
            // Values are longs.
            Assert.Equal(new object[] { 0L, 2L }, Column(shown[0].Data.Tables[1], "eIndex"));
            Assert.Equal(new object[] { 0L, 1L }, Column(shown[1].Data.Tables[1], "eIndex"));
        }

        // "-1" is replaced first, so its "1" does not become the biweekly text.
        [Fact]
        public void SalaryModesBecomeTheirTextsHourlyFirst()
        {
            var rows = Rows(View(CalculateType.Monthly, new[] { "9" }, new List<CardEntity> { Card("Formulas", ReportDataSource.Pay_Config, "$PayConfig_301") },
                new List<Employee> { Emp("9") }, new List<Formula> { new Formula { Id = 1, Name = "Bonus", SalaryModes = "-1,0,1,2,3" } }));
            // The modes -1, 0, 1, 2 and 3 map in order to Hourly, Weekly, Biweekly, Semimonthly
            // and Monthly.
            Assert.Equal("Hourly,Weekly,Biweekly,Semimonthly,Monthly", rows.Rows[0]["SalaryModes_Text"]);
        }

        // Pay_Report2 only for the Hourly period, Pay_Report_Dynamic only for the others; the
        // other period gives no rows, so "no data".
        [Fact]
        public void HourlyAndOtherPeriodTemplatesShowOnlyTheirPeriod()
        {
            var cards = new List<CardEntity> { Card("Hours", ReportDataSource.Pay_Report2, "$PayReport2_302"), Card("Details", ReportDataSource.Pay_Report_Dynamic, "$PayReportDynamic_303") };
            var data = new IList[] { new List<Employee> { Emp("9") }, new List<PayrollRecord> { Rec("9", 1m) } };
            // Each Shown becomes either its joined messages, when no preview opened, or its row
            // count. View rewrites the store, so the same data serves both periods.
            Func<CalculateType, IEnumerable<string>> view = group => View(group, new[] { "9" }, cards, data).Select(v => v.Data == null ? string.Join("", v.Messages) : v.Data.Tables[1].Rows.Count + " row");
            Assert.Equal(new[] { "1 row", NoData }, view(CalculateType.Hourly));
            Assert.Equal(new[] { NoData, "1 row" }, view(CalculateType.Weekly));
        }

        // No record in the range: the bar completes and hides, "no data" shows, no preview opens.
        [Fact]
        public void NoRecordCompletesTheBarAndSaysNoData()
        {
            ModuleHost.WriteData(new List<Employee> { Emp("9") }, new List<PayrollRecord> { Rec("9", 1m) },
                new List<User> { new User { Name = "clerk", Rights = new List<string> { "Report_Payroll.View" } } },
                new List<CardEntity> { Card("Pay report", ReportDataSource.Pay_Report) });
            UCReportModulePay module;
            using (ModuleHost.Open("clerk", out module))
            {
                // The filter moves one month later, so the single record's range lies outside it.
                ModuleHost.Filter(module, CalculateType.Monthly, Nov1.AddMonths(1), Nov30.AddMonths(1), "9");
                Assert.Equal(new[] { NoData }, ModuleHost.ClickCard(module, "Pay report"));
                string title;
                Assert.Null(ModuleHost.Preview(out title));
                var bar = ModuleHost.Find<ProgressBarControl>(module, "progressBarReport");
                // Even with nothing found, the bar is driven to its maximum before being hidden.
                Assert.Equal(bar.Properties.Maximum, bar.Position);
                Assert.False(bar.Visible);
            }
        }

        // A formula's column is captioned in the Pay Report's layout with the formula's name.
        [Fact]
        public void FormulaColumnsAreCaptionedWithTheFormulaName()
        {
            ModuleHost.WriteData(new List<Employee> { Emp("9") }, new List<Formula> { new Formula { Id = 5, Name = "Bonus" } },
                new List<PayrollRecord> { Rec("9", 1m, new FormulaResult { FormulaId = 5, FormulaType = FormulaTypeEnum.Dynamic, Result = 2m }) });
            // PayReport is used directly, without the module. GetReportData needs only the checked
            // employees and the date range.
            var report = new PayReport();
            report.GetReportData(new Filter2Class { SelectedEmps = new List<Employee> { Emp("9") }, DateFrom = Nov1, DateTo = Nov30 }, CalculateType.Monthly);
            // The single detail band must hold a control whose text is the formula name.
            Assert.Contains("Bonus", report.Bands.OfType<DetailBand>().Single().Controls.Select(c => c.Text));
        }
    }
}
