// Opening the payroll report module.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using UI.Reports;
using Xunit;
using ZKTimeNet.BLL.System;
using ZKTimeNet.Entities.HR;
using ZKTimeNet.Entities.Report;
using ZKTimeNet.Entities.Report.Fixed;
using ZKTimeNet.Global.Core;

namespace UIReports.Tests
{
    /// <summary>
    /// Opens the module over one data folder and checks what it lists and which buttons the rights
    /// enable.
    /// </summary>
    public class OpenModuleTests
    {
        [Fact]
        public void OpensWithTheUsersRightsAndListsSourcesTemplatesAndCards()
        {
            var layout = Encoding.UTF8.GetBytes("<XtraReport DisplayName=\"Net pay\" />");
            // The clerk has Delete and View but no Update right. Only 'Net pay' belongs to the
            // Pay_Report source. The second card has source type 101.
            ModuleHost.WriteData(
                new List<Employee> { new Employee { emp_pin = "1", emp_Name = "Ann" }, new Employee { emp_pin = "2", emp_Name = "Bob" } },
                new List<User> { new User { Name = "clerk", Rights = new List<string> { "Report_Payroll.Delete", "Report_Payroll.View" } } },
                new List<RepTemplate>
                {
                    new RepTemplate { ID = 1, Name = "Net pay", DataSourceType = ReportDataSource.Pay_Report, Template = layout },
                    new RepTemplate { ID = 2, Name = "Formulas", DataSourceType = ReportDataSource.Pay_Config, Template = layout }
                },
                new List<CardEntity>
                {
                    new CardEntity { ID = 1, Title = "Monthly net pay", DataSourceType = ReportDataSource.Pay_Report, RTemplateId = 1, DType = (DateType)(-1) },
                    new CardEntity { ID = 2, Title = "Staff list", DataSourceType = (ReportDataSource)101 }
                });
            UCReportModulePay module;
            // The host form is disposed at the end of the block, which closes the module with it.
            using (ModuleHost.Open("clerk", out module))
            {
                var sources = (List<ComboxItem>)ModuleHost.Find<ComboBox>(module, "comDBSource1").DataSource;
                // The source combo's values must be exactly 300 to 303, in that order.
                Assert.Equal(new[] { 300, 301, 302, 303 }, sources.Select(s => s.Value));
                // Built-in templates of the first source (by resource name), then its stored ones.
                var templates = (List<RepTemplate>)ModuleHost.Find<GridControl>(module, "dGCFixedTemplates").DataSource;
                // Built-in rows are recognised by TemplateType and compared by FileName, stored
                // rows by Name. 'Formulas' belongs to the Pay_Config source, so it is absent from
                // this list.
                Assert.Equal(new[] { "$PayReport_300", "Net pay" }, templates.Select(t => t.TemplateType == TemplateType.LocalTemplate ? t.FileName : t.Name));
                // Single holds because only the Pay_Report card is bound. The card of source type
                // 101 does not appear.
                var card = ModuleHost.Find<UCReportCards>(module, "ucReportCards1").BindSource.Single();
                Assert.Equal("Monthly net pay", card.Title);
                // No update right: add and design are off, on the card too; delete stays on.
                Assert.False(card.LeftTopExIconVisiblity);
                // Without Update the add button is disabled. The delete button below stays enabled
                // because Delete is granted.
                Assert.False(ModuleHost.Find<PictureEdit>(module, "btnAddTemplate1").Enabled);
                Assert.False(ModuleHost.Find<PictureEdit>(module, "btnDesignTemplate1").Enabled);
                Assert.True(ModuleHost.Find<PictureEdit>(module, "btnDeleteTemplate1").Enabled);
            }
        }
    }
}
