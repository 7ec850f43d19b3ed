// Entities, enums and pay types the report module uses. Records are plain public fields
// (stored as JSON by the BLLs); members a list or grid binds are properties.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using ZKTimeNet.Entities.HR;
using ZKTimeNet.Entities.Report;
using ZKTimeNet.Entities.Report.Dynamic;
using ZKTimeNet.UI.PayAlgorithm;
using ZKTimeNet.UI.PayAlgorithm.Algorithm;

namespace ZKTimeNet.Global.Core
{
    public enum ErrorCode { Successful, Failed }
    public enum EnumSecondMenu { Report_Payroll }
    public enum EnumActionType { Update, Delete, View }

    public static class GlobaVaribles
    {
        /// <summary>
        /// Durations use hh:mm, times use HH:mm (the 24-hour clock), and dates put the year first.
        /// </summary>
        public static string DurationFormatStr = "hh:mm", DateFormatStr = "yyyy-MM-dd", TimeFormatStr = "HH:mm";
    }

    /// <summary>
    /// Pairs an int Value with its Description; both are properties so that a list control can bind
    /// them.
    /// </summary>
    public class ComboxItem
    {
        public ComboxItem(int value, string description) { Value = value; Description = description; }
        public int Value { get; set; }
        public string Description { get; set; }
    }
}

namespace ZKTimeNet.Entities.HR
{
    public class Employee
    {
        /// <summary>
        /// PIN and name are properties, which the filter's list binds; the other members are
        /// fields.
        /// </summary>
        public string emp_pin { get; set; }
        public string emp_Name { get; set; }
        public int emp_operationmode;
        public string dept_code, posi_code;
        /// <summary>
        /// The linked department, position and pay detail are not stored, but the codes in
        /// dept_code and posi_code are.
        /// </summary>
        [JsonIgnore] public Department department;
        [JsonIgnore] public Position position;
        [JsonIgnore] public object PayDetail;
    }
    public class Department { public string dept_code, dept_name; }
    public class Position { public string posi_code, posi_name; }
    public class Company { public string cmp_name, cmp_address1, cmp_phone, cmp_website, cmp_logo; }
}

namespace ZKTimeNet.Entities.Payroll
{
    public class PayrollRecord
    {
        public string ePin, TimePeriod, VariableData;
        /// <summary>
        /// emp is left out of the stored record; ePin is kept.
        /// </summary>
        [JsonIgnore] public Employee emp;
        public DateTime DateStart, DateEnd;
        /// <summary>
        /// All amounts are decimal, so money stays exact in base ten.
        /// </summary>
        public decimal BasicSalary, GrossBeforeTax, TotalWithoutTax, RepaymentTotal, ReimbursementTotal, NetPay, TotalD_Tax_0, TotalD_Tax_1,
            TOE_BTax_0, TOE_BTax_1, TOE_ATax_0, TOE_ATax_1, TOD_BTax_0, TOD_BTax_1, TOD_ATax_0, TOD_ATax_1,
            TFE_BTax_0, TFE_BTax_1, TFE_ATax_0, TFE_ATax_1, TFD_BTax_0, TFD_BTax_1, TFD_ATax_0, TFD_ATax_1;
        /// <summary>
        /// Results nest, so a stored record carries its per-formula results together with their
        /// hourly lines.
        /// </summary>
        public List<FormulaResult> FormulaResults;
        public byte[] OtherEarnings, OtherDeductions;
    }
    public class Formula
    {
        public int Id, FormulaType, PaymentType, TaxMode, EarnFrom, DeductFrom;
        public string Name, Code, FormulaExpression, Remarks, SalaryModes, Conditions;
        public bool Enabled, IsSystem, ValidWhen;
    }
    public class FormulaResult
    {
        public FormulaTypeEnum FormulaType;
        public int FormulaId;
        /// <summary>
        /// formula is not stored; FormulaId is stored in its place.
        /// </summary>
        [JsonIgnore] public Formula formula;
        public string KeyName, KeyText, FormulaName;
        public decimal Result;
        public List<HourlyDetail> HourlyDetails;
    }
    public class HourlyDetail
    {
        public int WorkCode;
        public DateTime Date;
        /// <summary>
        /// Nullable, so a day's rounded in or out time can be missing.
        /// </summary>
        public DateTime? RoundIn, RoundOut;
        public double Minutes, RoundHours;
        public decimal HourlyPayment, Amount;
    }
    public class PayDetail { public string emp_pin, bank_name, bank_accounts; }
}

namespace ZKTimeNet.Entities.Paysystem
{
    public class OtherComponent { public string Name; public decimal Amount; }
}

namespace ZKTimeNet.Entities.Attendance
{
    public class StatisticItem { public int item_code; public string item_Text; }
}

namespace ZKTimeNet.Entities.Terminals
{
    public class Workcode { public int wc_code; public string wc_name; }
}

namespace ZKTimeNet.Entities.Report
{
    /// <summary>
    /// Values continue from 300: Pay_Config is 301, Pay_Report2 is 302 and Pay_Report_Dynamic is
    /// 303. A built-in template's name ends in this number.
    /// </summary>
    public enum ReportDataSource { Pay_Report = 300, Pay_Config, Pay_Report2, Pay_Report_Dynamic }
    public enum ReportMenu { None, Employee, Attendance, Payroll }
    // -1: the card uses the filter's dates; any other value: its own DateFrom..DateTo.
    public enum DateType { }
    /// <summary>
    /// Only Fixed cards show the design icon on their quick card.
    /// </summary>
    public enum TemplateMode { Fixed, Dynamic1, Dynamic2 }

    public class CardEntity
    {
        public int ID, RTemplateId, REntityId;
        public string Title, NormalImgFile, ActiveImgFile, FName;
        public ReportDataSource DataSourceType;
        public DateType DType;
        public TemplateMode TemplateMode;
        public DateTime DateFrom, DateTo;
        /// <summary>
        /// Read-only copies of DateFrom and DateTo, left out of the JSON so that they are not
        /// stored twice.
        /// </summary>
        [JsonIgnore] public DateTime From { get { return DateFrom; } }
        [JsonIgnore] public DateTime To { get { return DateTo; } }
    }

    /// <summary>
    /// UCReportFilter2 fills this as a Filter2Class holding the checked employees and the date
    /// range.
    /// </summary>
    public class BaseFilterClass
    {
        public DateTime DateFrom, DateTo;
        public List<Employee> SelectedEmps;
    }
    public class ReportParams { }
}

namespace ZKTimeNet.Entities.Report.Dynamic
{
    public enum DynamicType { Count, PayReport }

    public class BaseReport
    {
        public string reportName { get; set; }
        /// <summary>
        /// DynamicTypeDes, DTypeString, reportTypeString and TemplateTypeDes are display texts and
        /// are not stored.
        /// </summary>
        [JsonIgnore] public string DynamicTypeDes { get; set; }
        public DynamicType DynamicType;
    }
    /// <summary>
    /// The JSON keeps the report's id, name, data source, date mode and range; its field list is
    /// not stored with it.
    /// </summary>
    public class TableReport : BaseReport
    {
        public int id;
        public ReportDataSource reportType;
        public DateType DType;
        public DateTime DateFrom, DateTo;
        [JsonIgnore] public string DTypeString, reportTypeString;
        [JsonIgnore] public List<ReportField> reportFieldList;
    }
    public class CardReport : BaseReport
    {
        public ReportDataSource DataSourceType;
        public int KeyValue;
    }
    public class ReportField { public int id, reportId; public string fieldName; }
}

namespace ZKTimeNet.Entities.Report.Fixed
{
    public enum TemplateType { LocalTemplate, Customize }

    public class RepTemplate
    {
        public int ID;
        public string Name { get; set; }
        [JsonIgnore] public string TemplateTypeDes { get; set; }
        public string FileName;
        public byte[] Template;
        public ReportDataSource DataSourceType;
        public TemplateType TemplateType;
    }
}

namespace ZKTimeNet.UI.PayAlgorithm
{
    /// <summary>
    /// The named steps, numbered 0 to 4 in this order, that ProgressEvents.Period reports.
    /// </summary>
    public enum ReportViewPeriod { InitDataSchema, ReadDataFromDataService, AnalyzeData, GetReportTemplate, BindData }
    public enum FormulaTypeEnum { CTCTax, Dynamic }

    public class Filter2Class : BaseFilterClass { public CalculateType PeriodType; }
    /// <summary>
    /// Passed per employee, for example to UCReportFilter2.CallBack, which shows emp's PIN and
    /// name.
    /// </summary>
    public class PayParams { public Employee emp; public CalculateType type; public Filter2Class filter; }
    public class ProgressEvents : EventArgs
    {
        public ReportViewPeriod Period;
        public int MaxValue, Value;
        /// <summary>
        /// The fraction Value over MaxValue; for example, 3 of 12 gives 0.25. A MaxValue of 0 or
        /// below gives 0 instead of dividing.
        /// </summary>
        public double Rate { get { return MaxValue > 0 ? (double)Value / MaxValue : 0; } }
    }
}

namespace ZKTimeNet.UI.PayAlgorithm.Algorithm
{
    // Hourly..Monthly carry the codes of Formula.SalaryModes (-1, 0, 1, 2, 3).
    public enum CalculateType { Hourly = -1, Weekly, Beweekly, Semimonthly, Monthly, LoadDataFromDb }
}
