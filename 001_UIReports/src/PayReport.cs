/*
 * Builds a DevExpress payroll report from the payroll records of selected employees. The public
 * GetReportData sorts the employees by pin and numbers them in empIndex. It then either reads
 * saved records or hands each employee to a callback and reads that employee's records back, and
 * the private GetReportData flattens every record into one DataTable row. Each amount column
 * beyond the fixed fields, including one column per formula Id found in the records, gets a
 * generated caption/value pair in the Detail band and a caption/total pair in the report footer
 * through InitTipColumn. InitReport takes a filled table and sets grouping, bindings, totals and
 * localized captions, while progress goes out through the Increase event.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using ZKTimeNet.BLL.HR;
using ZKTimeNet.BLL.Payroll;
using ZKTimeNet.Entities.HR;
using ZKTimeNet.Entities.Payroll;
using ZKTimeNet.Global.Utilities;
using ZKTimeNet.UI.PayAlgorithm;

namespace UI.Reports
{
    public class PayReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Shared resource lookup for every caption in the report, including the headers generated
        /// for amount and formula columns.
        /// </summary>
        protected ZKTimeNet.Language.ResourcesManagement crm = ZKTimeNet.Language.Language.GetLanguageRes();

        /// <summary>
        /// Count of fixed columns; InitDataTable overwrites it with the real count of 21, and
        /// InitTipColumn and InitReport measure every later column against it, so InitDataTable has
        /// to run before either of them.
        /// </summary>
        private int basicLen = 11;//历史遗留的问题所以要加basicLen

        //map emp_pin to eIndex
        private Dictionary<string, int> empIndex =new Dictionary<string, int>();
        /// <summary>
        /// The four formula labels are only position and style templates: InitTipColumn copies
        /// their geometry, borders, font and alignment for each generated column, so they stay
        /// hidden themselves.
        /// </summary>
        public PayReport()
        {
            InitializeComponent();

            //默认状态不显示自定义公式，需要自己指定并添加到Detail或者ReportFooter中

            this.formula1.Visible = false;
            this.formula1_Value.Visible = false;
            this.formula2.Visible = false;
            this.formula2_Value.Visible = false;
        }

        private DataTable InitDataTable()
        {
            DataTable data = new DataTable();

            data.Columns.AddRange(new DataColumn[] {
                new DataColumn("TimePeriod"),
                new DataColumn("DateStart", typeof(DateTime)),
                new DataColumn("DateEnd", typeof(DateTime)),
                new DataColumn("DateStartString"),
                new DataColumn("DateEndString"),
                new DataColumn("ePin"),
                new DataColumn("empName"),
                new DataColumn("dptCode"),
                new DataColumn("department"),
                new DataColumn("position_Code"),
                new DataColumn("position_Name"),
                new DataColumn("SalaryMode"),
                new DataColumn("BankAccountNumber"),
                new DataColumn("CTC",typeof(decimal)),
                new DataColumn("GBT",typeof(decimal)),
                new DataColumn("Tax_Employee",typeof(decimal)),
                new DataColumn("TotalAfterTax",typeof(decimal)),
                new DataColumn("RepaymentTotal",typeof(decimal)),
                new DataColumn("ReimbursementTotal",typeof(decimal)),
                new DataColumn("NetPay",typeof(decimal)),
                new DataColumn("eIndex",typeof(long))
            });

            // Taken before the amount columns are added, so basicLen is 21 and the first amount
            // column, TOE_BTax_0, gets offset 0 in InitTipColumn.
            basicLen = data.Columns.Count;

            data.Columns.AddRange(new DataColumn[] {
                new DataColumn("TOE_BTax_0", typeof(decimal)),
                new DataColumn("TOE_BTax_1", typeof(decimal)),
                new DataColumn("TOE_ATax_0", typeof(decimal)),
                new DataColumn("TOE_ATax_1", typeof(decimal)),
                new DataColumn("TOD_BTax_0", typeof(decimal)),
                new DataColumn("TOD_BTax_1", typeof(decimal)),
                new DataColumn("TOD_ATax_0", typeof(decimal)),
                new DataColumn("TOD_ATax_1", typeof(decimal))
            });

            data.Columns.AddRange(new DataColumn[] 
            {
                new DataColumn("TFE_BTax_0", typeof(decimal)),
                new DataColumn("TFE_BTax_1", typeof(decimal)),
                new DataColumn("TFE_ATax_0", typeof(decimal)),
                new DataColumn("TFE_ATax_1", typeof(decimal)),
                new DataColumn("TFD_BTax_0", typeof(decimal)),
                new DataColumn("TFD_BTax_1", typeof(decimal)),
                new DataColumn("TFD_ATax_0", typeof(decimal)),
                new DataColumn("TFD_ATax_1", typeof(decimal)),
                new DataColumn("TotalD_Tax_0", typeof(decimal)),
                new DataColumn("TotalD_Tax_1", typeof(decimal))
            });

            return data;
        }

        /// <summary>
        /// 将数据放到DataTable
        /// </summary>
        private DataTable GetReportData(DataTable data, List<PayrollRecord> prs, List<Employee> emps)
        {
            // A null table comes back as null; null record or employee lists become empty, which
            // still yields the labels for the 18 fixed amount columns but no rows.
            if (data == null) return data;
            if (prs == null) prs = new List<PayrollRecord>();
            if (emps == null) emps = new List<Employee>();

            //自定义列表头
            InitTipColumn(data, "TOE_BTax_0", "Tip_TOE_BTax_0", "{0:#0.00}");
            // Position comes from each column's ordinal, not from the order of these calls; each
            // value is shown with two decimals, e.g. 1234.5 as 1234.50.
            InitTipColumn(data, "TOE_BTax_1", "Tip_TOE_BTax_1", "{0:#0.00}");
            InitTipColumn(data, "TOE_ATax_0", "Tip_TOE_ATax_0", "{0:#0.00}");
            InitTipColumn(data, "TOE_ATax_1", "Tip_TOE_ATax_1", "{0:#0.00}");
            InitTipColumn(data, "TOD_BTax_0", "Tip_TOD_BTax_0", "{0:#0.00}");
            InitTipColumn(data, "TOD_BTax_1", "Tip_TOD_BTax_1", "{0:#0.00}");
            InitTipColumn(data, "TOD_ATax_0", "Tip_TOD_ATax_0", "{0:#0.00}");
            InitTipColumn(data, "TOD_ATax_1", "Tip_TOD_ATax_1", "{0:#0.00}");

            InitTipColumn(data, "TFE_BTax_0", "Tip_TFE_BTax_0", "{0:#0.00}");
            InitTipColumn(data, "TFE_BTax_1", "Tip_TFE_BTax_1", "{0:#0.00}");
            InitTipColumn(data, "TFE_ATax_0", "Tip_TFE_ATax_0", "{0:#0.00}");
            InitTipColumn(data, "TFE_ATax_1", "Tip_TFE_ATax_1", "{0:#0.00}");
            InitTipColumn(data, "TFD_BTax_0", "Tip_TFD_BTax_0", "{0:#0.00}");
            InitTipColumn(data, "TFD_BTax_1", "Tip_TFD_BTax_1", "{0:#0.00}");
            InitTipColumn(data, "TFD_ATax_0", "Tip_TFD_ATax_0", "{0:#0.00}");
            InitTipColumn(data, "TFD_ATax_1", "Tip_TFD_ATax_1", "{0:#0.00}");
            InitTipColumn(data, "TotalD_Tax_0", "Tip_TotalD_Tax_0", "{0:#0.00}");
            InitTipColumn(data, "TotalD_Tax_1", "Tip_TotalD_Tax_1", "{0:#0.00}");

            int count = 0;
            foreach (var pr in prs)
            {
                count++;
                //获取自定义公式分析结果
                var formulas = pr.FormulaResults.ToListExt();
                // First pass makes sure a decimal column exists for every formula of this record
                // before NewRow is called, since a row only gets the columns the table had when it
                // was created. A column and its labels appear the first time any record carries
                // that formula; rows added earlier hold DBNull there.
                formulas.ForEach(f => {
                    // CTCTax results are given a Formula with Id -1 and a caption looked up under
                    // FormulaKey_<KeyName>, so all of them write into the single column
                    // formula_-1, and any formula already on such a result is replaced.
                    if (f.FormulaType== FormulaTypeEnum.CTCTax)
                    {
                        //添加这个伪造的formula用于占位
                        f.formula = new Formula()
                        {
                            Id = -1,
                            Name = crm.GetString("FormulaKey_" + f.KeyName,""),
                            Enabled=true,
                            FormulaExpression=string.Empty,
                            FormulaType=0,
                            IsSystem=true,
                            PaymentType=0
                        };
                    }

                    // Results with no formula get neither a column nor a value; the second pass
                    // skips them the same way.
                    if (f.formula == null) return;
                    //检查DataTable中，这个自定义公式作为一列是不是已经存在，不存在的话动态添加
                    if (!data.Columns.Contains("formula_" + f.formula.Id))
                    {
                        // The formula's Name serves as the resource key for the header, with the
                        // name itself as the default text.
                        data.Columns.Add(new DataColumn("formula_" + f.formula.Id, typeof(decimal)));
                        InitTipColumn(data, "formula_" + f.formula.Id, f.formula.Name, "{0:#0.00}");
                    }

                });


                // Matches the first employee with the same pin; a record whose pin has no employee
                // still yields a row, with blank name, department, position, salary mode and bank
                // fields and eIndex 0.
                Employee emp = emps.Find(em => em.emp_pin == pr.ePin);

                DataRow dr = data.NewRow();
                dr["TimePeriod"] = pr.TimePeriod;
                dr["DateStart"] = pr.DateStart;
                dr["DateEnd"] = pr.DateEnd;
                dr["DateStartString"] = pr.DateStart.GetReportDateString();
                dr["DateEndString"] = pr.DateEnd.GetReportDateString();
                dr["ePin"] = pr.ePin;
                dr["empName"] = emp == null ? "" : emp.emp_Name.ToString();
                dr["dptCode"] = emp == null || emp.department == null ? "" : emp.department.dept_code.ToString();
                dr["department"] = emp == null || emp.department == null ? "" : emp.department.dept_name;
                dr["position_Code"] = emp == null || emp.position == null ? "" : emp.position.posi_code.ToString();
                dr["position_Name"] = emp == null || emp.position == null ? "" : emp.position.posi_name;
                // emp_operationmode 0 selects the OperationMode1 text, any other value
                // OperationMode2.
                dr["SalaryMode"] = emp == null ? "" : emp.emp_operationmode == 0 ? crm.GetString("OperationMode1") : crm.GetString("OperationMode2");
                
                // Uses the PayDetail attached to the employee when it is one, otherwise loads it
                // by pin, which is one data call for each such record.
                var obj = emp == null ? null : (emp.PayDetail as PayDetail) ?? new PayDetailBLL().GetPayDetailByEmpPin(emp.emp_pin);

                dr["BankAccountNumber"] = obj== null ? "" : obj.bank_accounts;
                // CTC is filled from BasicSalary, and Tax_Employee from TotalD_Tax_1, the same
                // value that also goes to the TotalD_Tax_1 column.
                dr["CTC"] = pr.BasicSalary;
                dr["GBT"] = pr.GrossBeforeTax;
                dr["Tax_Employee"] = pr.TotalD_Tax_1;
                dr["TotalAfterTax"] = pr.TotalWithoutTax;
                dr["RepaymentTotal"] = pr.RepaymentTotal;
                dr["ReimbursementTotal"] = pr.ReimbursementTotal;
                dr["NetPay"] = pr.NetPay;
                // Requires the pin to be a key of empIndex, which holds for employees from the
                // list the public overload numbered; any other pin makes the indexer throw
                // KeyNotFoundException.
                dr["eIndex"] = emp == null ? 0 : this.empIndex[emp.emp_pin];

                dr["TOE_BTax_0"] = pr.TOE_BTax_0;
                dr["TOE_BTax_1"] = pr.TOE_BTax_1;
                dr["TOE_ATax_0"] = pr.TOE_ATax_0;
                dr["TOE_ATax_1"] = pr.TOE_ATax_1;
                dr["TOD_BTax_0"] = pr.TOD_BTax_0;
                dr["TOD_BTax_1"] = pr.TOD_BTax_1;
                dr["TOD_ATax_0"] = pr.TOD_ATax_0;
                dr["TOD_ATax_1"] = pr.TOD_ATax_1;

                dr["TFE_BTax_0"] = pr.TFE_BTax_0;
                dr["TFE_BTax_1"] = pr.TFE_BTax_1;
                dr["TFE_ATax_0"] = pr.TFE_ATax_0;
                dr["TFE_ATax_1"] = pr.TFE_ATax_1;
                dr["TFD_BTax_0"] = pr.TFD_BTax_0;
                dr["TFD_BTax_1"] = pr.TFD_BTax_1;
                dr["TFD_ATax_0"] = pr.TFD_ATax_0;
                dr["TFD_ATax_1"] = pr.TFD_ATax_1;
                dr["TotalD_Tax_0"] = pr.TotalD_Tax_0;
                dr["TotalD_Tax_1"] = pr.TotalD_Tax_1;

                //获取自定义公式分析结果
                formulas.ForEach(f => {
                    // Second pass writes each result into the column made by the first pass; when
                    // two results share an Id, as all CTCTax ones do, the later one overwrites the
                    // earlier in this row.
                    if (f.formula == null) return;
                    dr["formula_" + f.formula.Id] = f.Result;
                });

                // The row joins the table only after both passes, so its formula cells are already
                // set.
                data.Rows.Add(dr);

                // Reports AnalyzeData progress as records done out of prs.Count, e.g. Value 3 with
                // MaxValue 10 after the third record.
                OnIncrease(new ProgressEvents()
                {
                    Period = ReportViewPeriod.AnalyzeData,
                    MaxValue = prs.Count,
                    Value = count
                });
            }

            return data;
        }

        /// <summary>
        /// Returns a fresh table with the fixed schema only and no formula columns or labels; as a
        /// side effect basicLen is set to 21 again.
        /// </summary>
        public DataTable GetDataTableSchema()
        {
            return InitDataTable();
        }

        /// <summary>
        /// 初始化列表头显示信息
        /// </summary>
        /// <param name="tipName">在资源文件里查找tip的关键字</param>
        private void InitTipColumn(DataTable data, string fieldName,string tipName,string formatString,string defaultTip=null)
        {
            //检查该列是不是有数据
            if (!data.Columns.Contains(fieldName)) return;
            
            //偏移量，判断该列表头和值要加在那个位置
            int offset = data.Columns[fieldName].Ordinal - this.basicLen;
            //表头
            XRLabel tip = new XRLabel();
            //列值
            XRLabel value = new XRLabel();

            // Lays the extra columns out two per line: even offsets copy formula1/formula1_Value
            // (left half), odd offsets formula2/formula2_Value (right half), and offset/2 picks
            // the line. With the designer layout, TOE_BTax_0 (offset 0) lands at Y 128 on the
            // left, TOE_BTax_1 (offset 1) at Y 128 on the right, and TOE_ATax_0 (offset 2) at Y
            // 158 on the left.
            this.Detail.Controls.Add(tip);
            this.Detail.Controls.Add(value);

            //下面不使用count而使用offset是为了对偶数和基数分开处理

            if (offset % 2 == 1)
            {
                // Template positions are read and copied at call time, so labels created after
                // InitReport has moved the templates to (0, 0) start from Y 0 instead of 128.
                tip.LocationF = new PointF(this.formula2.LocationF.X, this.formula2.LocationF.Y + (offset / 2) * this.formula2.HeightF);
                tip.WidthF = this.formula2.WidthF;
                tip.HeightF = this.formula2.HeightF;
                tip.Borders = this.formula2.Borders;
                tip.Font = this.formula2.Font;
                tip.TextAlignment = this.formula2.TextAlignment;

                value.LocationF = new PointF(this.formula2_Value.LocationF.X, this.formula2_Value.LocationF.Y + (offset / 2) * this.formula2_Value.HeightF);
                value.WidthF = this.formula2_Value.WidthF;
                value.HeightF = this.formula2_Value.HeightF;
                value.Borders = this.formula2_Value.Borders;
                value.Font = this.formula2_Value.Font;
                value.TextAlignment = this.formula2_Value.TextAlignment;
            }
            else
            {
                tip.LocationF = new PointF(this.formula1.LocationF.X, this.formula1.LocationF.Y + (offset / 2) * this.formula1.HeightF);
                tip.WidthF = this.formula1.WidthF;
                tip.HeightF = this.formula1.HeightF;
                tip.Borders = this.formula1.Borders;
                tip.Font = this.formula1.Font;
                tip.TextAlignment = this.formula1.TextAlignment;

                value.LocationF = new PointF(this.formula1_Value.LocationF.X, this.formula1_Value.LocationF.Y + (offset / 2) * this.formula1_Value.HeightF);
                value.WidthF = this.formula1_Value.WidthF;
                value.HeightF = this.formula1_Value.HeightF;
                value.Borders = this.formula1_Value.Borders;
                value.Font = this.formula1_Value.Font;
                value.TextAlignment = this.formula1_Value.TextAlignment;
            }

            //赋数据源及属性
            value.DataBindings.Add("Text", data, fieldName, formatString);
            // The header is looked up under tipName, with defaultTip, or tipName itself when that
            // is null, as the second argument.
            tip.Text = this.crm.GetString(tipName, defaultTip ?? tipName);

            //下面是几个汇总信息
            XRLabel tip2 = new XRLabel();
            XRLabel value2 = new XRLabel();

            // The footer pair repeats the same grid below the totals table: Y starts at the top of
            // xrTable4 plus one row height, so with the designer layout offsets 0 and 1 sit at Y
            // 42 and offsets 2 and 3 at Y 72.
            this.ReportFooter.Controls.Add(tip2);
            this.ReportFooter.Controls.Add(value2);
            if (offset % 2 == 1)
            {
                // The two branches take the row height from different cells of the same totals
                // row, TipPayPeriodTotals and TotalRepayment, so both halves start on the same Y.
                tip2.LocationF = new PointF(this.formula2.LocationF.X, this.xrTable4.LocationF.Y + this.TipPayPeriodTotals.HeightF + (offset / 2) * this.formula2.HeightF);
                tip2.WidthF = this.formula2.WidthF;
                tip2.HeightF = this.formula2.HeightF;
                tip2.Borders = this.formula2.Borders;
                tip2.Font = this.formula2.Font;
                tip2.TextAlignment = this.formula2.TextAlignment;

                value2.LocationF = new PointF(this.formula2_Value.LocationF.X, this.xrTable4.LocationF.Y + this.TipPayPeriodTotals.HeightF + (offset / 2) * this.formula2.HeightF);
                value2.WidthF = this.formula2_Value.WidthF;
                value2.HeightF = this.formula2_Value.HeightF;
                value2.Borders = this.formula2_Value.Borders;
                value2.Font = this.formula2_Value.Font;
                value2.TextAlignment = this.formula2_Value.TextAlignment;
            }
            else
            {
                tip2.LocationF = new PointF(this.formula1.LocationF.X, this.xrTable4.LocationF.Y + this.TotalRepayment.HeightF + (offset / 2) * this.formula1.HeightF);
                tip2.WidthF = this.formula1.WidthF;
                tip2.HeightF = this.formula1.HeightF;
                tip2.Borders = this.formula1.Borders;
                tip2.Font = this.formula1.Font;
                tip2.TextAlignment = this.formula1.TextAlignment;

                value2.LocationF = new PointF(this.formula1_Value.LocationF.X, this.xrTable4.LocationF.Y + this.TotalRepayment.HeightF + (offset / 2) * this.formula1.HeightF);
                value2.WidthF = this.formula1_Value.WidthF;
                value2.HeightF = this.formula1_Value.HeightF;
                value2.Borders = this.formula1_Value.Borders;
                value2.Font = this.formula1_Value.Font;
                value2.TextAlignment = this.formula1_Value.TextAlignment;
            }

            //赋数据源及属性
            value2.Summary.Func = SummaryFunc.Sum;
            // Running over the whole report gives one grand total per column rather than a total
            // per group; the two-decimal format sits on the summary because the binding below
            // carries no format string.
            value2.Summary.Running = SummaryRunning.Report;
            value2.Summary.FormatString = formatString;
            value2.DataBindings.Add("Text", data, fieldName);
            tip2.Text = this.crm.GetString(tipName, defaultTip ?? tipName);
        }


        /// <summary>
        /// 数据计算和类型转换
        /// </summary>
        public DataTable GetReportData(Filter2Class filter, ZKTimeNet.UI.PayAlgorithm.Algorithm.CalculateType type = ZKTimeNet.UI.PayAlgorithm.Algorithm.CalculateType.LoadDataFromDb, Action<PayParams> callback = null)
        {
            //创建按pin排序的索引映射
            filter.SelectedEmps.Sort((a, b) => {
                // Sorts filter.SelectedEmps in place, so the caller's list is reordered. Pins that
                // parse as long compare as numbers, numeric pins go before non-numeric ones, and
                // two non-numeric pins use String.Compare; e.g. "10", "A1", "2" becomes "2", "10",
                // "A1", where a plain string sort would give "10", "2", "A1".
                string aa = a.emp_pin;
                string bb = b.emp_pin;

                long aaLong;
                long bbLong;

                bool aaIsLong = long.TryParse(aa, out aaLong), bbIsLong = long.TryParse(bb, out bbLong);
                if (aaIsLong && bbIsLong)
                {
                    return aaLong == bbLong ? 0 : aaLong > bbLong ? 1 : -1;
                }

                // Numeric pins come before the others, so the order stays consistent.
                return aaIsLong != bbIsLong ? (aaIsLong ? -1 : 1) : String.Compare(aa, bb);
            });

            //创建eIndex映射
            filter.SelectedEmps.ForEach(emp =>
            {
                // Numbers follow the sorted order, so eIndex grows with pin order. An instance
                // serves one call only, since a second call adds the same pins again and
                // Dictionary.Add throws on an existing key, as it does for duplicate pins in the
                // list.
                this.empIndex.Add(emp.emp_pin, this.empIndex.Count);
            });

            //如果按数据库中已保存记录读取
            if (type == ZKTimeNet.UI.PayAlgorithm.Algorithm.CalculateType.LoadDataFromDb)
            {
                // Saved-records path: one query for all selected employees over filter.DateFrom to
                // filter.DateTo, with progress reported as two single-step phases.
                var data = InitDataTable();              

                OnIncrease(new ProgressEvents()
                {
                    Period = ReportViewPeriod.InitDataSchema,
                    MaxValue = 1,
                    Value = 1
                });


                List<PayrollRecord> list = new PayrollRecordBLL().getPayrollRecords(filter.SelectedEmps, filter.DateFrom, filter.DateTo);
                
                OnIncrease(new ProgressEvents()
                {
                    Period = ReportViewPeriod.ReadDataFromDataService,
                    MaxValue = 1,
                    Value = 1
                });

                return GetReportData(data, list, filter.SelectedEmps);
            }
            else//如果需要计算（第一次计算或者强制重算）
            {

                var data = InitDataTable();

                OnIncrease(new ProgressEvents()
                {
                    Period = ReportViewPeriod.InitDataSchema,
                    MaxValue = 1,
                    Value = 1
                });

                // Gathers the records of every employee first, so the private GetReportData builds
                // all rows in one pass afterwards.
                List<PayrollRecord> datas = new List<PayrollRecord>();

                var prBLL = new PayrollRecordBLL();

                //先进行计算
                int count = 0;
                // Each employee is handled in turn: the optional callback receives a PayParams
                // holding the employee, the calculation type and the filter, then that employee's
                // records are read back alone. The dates are taken from payParam.filter after the
                // callback returns, so a callback that replaces the filter changes the range that
                // is read.
                filter.SelectedEmps.ForEach(emp=> {
                    count++;
                    PayParams payParam = new PayParams()
                    {
                        emp = emp,
                        type = type,
                        filter = filter
                    };

                    if (null != callback)
                    {
                        callback(payParam);
                    }

                    datas.AddRange(prBLL.getPayrollRecords(new List<Employee>() { emp }, payParam.filter.DateFrom, payParam.filter.DateTo));

                    
                    // Progress here counts employees, not records, e.g. Value 4 with MaxValue 12
                    // after the fourth employee.
                    OnIncrease(new ProgressEvents()
                    {
                        Period = ReportViewPeriod.ReadDataFromDataService,
                        MaxValue = filter.SelectedEmps.Count,
                        Value = count
                    });
                });

                // Final event at full count, sent even when SelectedEmps is empty, in which case
                // listeners get 0 of 0.
                OnIncrease(new ProgressEvents()
                {
                    Period = ReportViewPeriod.ReadDataFromDataService,
                    MaxValue = filter.SelectedEmps.Count,
                    Value = filter.SelectedEmps.Count
                });

                // Rows follow the order of reading: employee by employee in sorted pin order, and
                // each employee's records in the order getPayrollRecords returns them.
                return GetReportData(data, datas, filter.SelectedEmps);
            }
        }

        /// <summary>
        /// Raised synchronously on the thread running GetReportData, carrying the phase and a
        /// Value/MaxValue pair.
        /// </summary>
        public event EventHandler<ProgressEvents> Increase;
        private void OnIncrease(ProgressEvents e)
        {
            if (this.Increase != null) this.Increase(this, e);
        }

        /// <summary>
        /// 将一些报表参数绑定到数据对象
        /// </summary>
        public void InitReport(DataTable data)
        {
            //一level（这个系统的报表格式）分组
            this.DepartmentGroupHeader.GroupFields.Add(new GroupField("dptCode", XRColumnSortOrder.Ascending));
            // Department (Level 1) is the outer group and eIndex the inner one, so each employee's
            // rows print under one JobNumberGroupHeader showing pin, name and department. Each
            // call adds further group fields and bindings, so the method is meant to run once per
            // report.
            this.JobNumberGroupHeader.GroupFields.Add(new GroupField("eIndex"));//由于统一格式而且每个分组只显示一个人，所以分车eIndex和ePin都可以，还可以加其他字段

            // Moves the templates to the band's top-left corner; labels that InitTipColumn already
            // created keep their own copied positions.
            this.formula1.LocationF = new PointF(0f, 0f);
            this.formula1_Value.LocationF = new PointF(0f, 0f);
            this.formula2.LocationF = new PointF(0f, 0f);
            this.formula2_Value.LocationF = new PointF(0f, 0f);

            // When the table has no column beyond the fixed ones, the Detail band drops the
            // 30-unit formula line, going from 158 to 128.
            if (data.Columns.Count - this.basicLen == 0)
            {
                this.Detail.HeightF -= this.formula1.HeightF;
            }

            //设置以下文本框的数据源
            this.JobNumber.DataBindings.Add("Text", data, "ePin");
            // Fixed fields are bound by column name; the DateStart/DateEnd cells receive DateTime
            // values that the EvaluateBinding handlers turn into report date strings, and money
            // cells use two decimals.
            this.EmpName.DataBindings.Add("Text", data, "empName");
            this.Department.DataBindings.Add("Text", data, "department");
            this.PayPeriod.DataBindings.Add("Text", data, "TimePeriod");
            this.DateFrom.DataBindings.Add("Text", data, "DateStart");
            this.DateTo.DataBindings.Add("Text", data, "DateEnd");
            this.CTC.DataBindings.Add("Text", data, "CTC", "{0:#0.00}");
            this.Repayment.DataBindings.Add("Text", data, "RepaymentTotal", "{0:#0.00}");
            this.Reimbursement.DataBindings.Add("Text", data, "ReimbursementTotal", "{0:#0.00}");
            this.ActualPay.DataBindings.Add("Text", data, "NetPay", "{0:#0.00}");
            this.GrossBeforeTax.DataBindings.Add("Text", data, "GBT", "{0:#0.00}");
            this.Tax_Employee.DataBindings.Add("Text", data, "Tax_Employee", "{0:#0.00}");
            this.TotalAfterTax.DataBindings.Add("Text", data, "TotalAfterTax", "{0:#0.00}");

            // Footer totals sum RepaymentTotal, ReimbursementTotal and NetPay over the whole
            // report, in the same way as the generated footer totals from InitTipColumn.
            this.TotalRepayment.Summary.Func = SummaryFunc.Sum;
            this.TotalRepayment.Summary.Running = SummaryRunning.Report;
            this.TotalRepayment.Summary.FormatString = "{0:#0.00}";
            this.TotalRepayment.DataBindings.Add("Text", data, "RepaymentTotal");

            this.TotalReimbursement.Summary.Func = SummaryFunc.Sum;
            this.TotalReimbursement.Summary.Running = SummaryRunning.Report;
            this.TotalReimbursement.Summary.FormatString = "{0:#0.00}";
            this.TotalReimbursement.DataBindings.Add("Text", data, "ReimbursementTotal");


            this.TotalPay.Summary.Func = SummaryFunc.Sum;
            this.TotalPay.Summary.Running = SummaryRunning.Report;
            this.TotalPay.Summary.FormatString = "{0:#0.00}";
            this.TotalPay.DataBindings.Add("Text", data, "NetPay");

            // The title comes from DisplayName, and the timestamp is taken when InitReport runs,
            // not when the report prints.
            this.PageTitle.Text = this.DisplayName;
            this.PageDateTime.Text = this.crm.GetString("TipPageDateTime") + DateTime.Now.GetReportDateTimeString();
            this.PageInfo.Format = this.crm.GetString("TipPageInfo");
            this.TipJobNumber.Text = this.crm.GetString("TipJobNumber");
            this.TipEmpName.Text = this.crm.GetString("TipFullName");
            this.TipDepartment.Text = this.crm.GetString("TipDepartment");
            // Captions with a second argument supply default text; TipActualPay passes an empty
            // one.
            this.TipPayPeriod.Text = this.crm.GetString("TipPayPeriod", "Pay Period");
            this.TipDateFrom.Text = this.crm.GetString("TipDateFrom", "From");
            this.TipDateEnd.Text = this.crm.GetString("TipDateEnd", "To");
            this.TipCTC.Text = this.crm.GetString("TipCTC", "CTC");
            this.TipRepayment.Text = this.crm.GetString("TipRepayment", "Repayment");
            this.TipReimbursement.Text = this.crm.GetString("TipReimbursement", "Reimbursement");
            this.TipActualPay.Text = this.crm.GetString("TipActualPay", "");
            this.TipGrossBeforeTax.Text = this.crm.GetString("TipGrossBeforeTax", "Gross Before Tax");
            this.TipTax_Employee.Text = this.crm.GetString("TipTax_Employee", "Tax(Employee)");
            this.TipTotalAfterTax.Text = this.crm.GetString("TipTotalAfterTax", "Total After Tax");
            this.TipPayPeriodTotals.Text = this.crm.GetString("TipPayPeriodTotals", "Totals");
            this.CheckedBy.Text = this.crm.GetString("CheckedBy", "Checked By");
            this.ApprovedBy.Text = this.crm.GetString("ApprovedBy", "Approved By");

            string companyName=string.Empty;
            bool hasLogo = false;
            Image logoImage = null;
            CompanyLogo.Get(out companyName, out logoImage, out hasLogo);
            this.CompanyName.Text = companyName;
            this.PictureBoxCompanyLogo.Image = logoImage;

            // Without a logo, the company name, the title and the period label are widened from x
            // 270 to the separator's span (x 0, width 798), so their centered text sits over the
            // full page instead of beside the empty picture area.
            if (!hasLogo)
            {
                this.CompanyName.LeftF = this.spLine.LeftF;
                this.CompanyName.WidthF = this.spLine.WidthF;
                this.PageTitle.LeftF = this.spLine.LeftF;
                this.PageTitle.WidthF = this.spLine.WidthF;

                this.TimePeriod.LeftF = this.spLine.LeftF;
                this.TimePeriod.WidthF = this.spLine.WidthF;
            }
        }

        private void DateFrom_EvaluateBinding(object sender, BindingEventArgs e)
        {
            // Only DateTime values are rewritten; DBNull or any other value passes through
            // unchanged, and after the is check the as-cast cannot give null.
            if (e.Value != null && e.Value is DateTime)
            {
                DateTime? dt = e.Value as DateTime?;
                e.Value = dt.Value.GetReportDateString();
            }
        }

        /// <summary>
        /// Same conversion as DateFrom_EvaluateBinding, applied to the end date cell.
        /// </summary>
        private void DateTo_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null && e.Value is DateTime)
            {
                DateTime? dt = e.Value as DateTime?;
                e.Value = dt.Value.GetReportDateString();
            }
        }

        #region 报表设计器生成的内容

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, then lets the base
            // report release its bands.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer height is 158: the four data tables sit at Y 0, 34, 64 and 98, then the formula
        /// template line at Y 128, which InitTipColumn extends by one 30-unit line for every two
        /// extra columns.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRTable xrTable7;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        public DevExpress.XtraReports.UI.XRTableCell GrossBeforeTax;
        public DevExpress.XtraReports.UI.XRTableCell Tax_Employee;
        public DevExpress.XtraReports.UI.XRTableCell TotalAfterTax;
        public DevExpress.XtraReports.UI.XRTableCell Repayment;
        private DevExpress.XtraReports.UI.XRTableCell Reimbursement;
        private DevExpress.XtraReports.UI.XRTableCell ActualPay;
        private DevExpress.XtraReports.UI.XRTable xrTable6;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        public DevExpress.XtraReports.UI.XRTableCell TipGrossBeforeTax;
        public DevExpress.XtraReports.UI.XRTableCell TipTax_Employee;
        public DevExpress.XtraReports.UI.XRTableCell TipTotalAfterTax;
        public DevExpress.XtraReports.UI.XRTableCell TipRepayment;
        public DevExpress.XtraReports.UI.XRTableCell TipReimbursement;
        private DevExpress.XtraReports.UI.XRTableCell TipActualPay;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        public DevExpress.XtraReports.UI.XRTableCell TipPayPeriod;
        public DevExpress.XtraReports.UI.XRTableCell TipDateFrom;
        public DevExpress.XtraReports.UI.XRTableCell TipDateEnd;
        public DevExpress.XtraReports.UI.XRTableCell TipCTC;
        private DevExpress.XtraReports.UI.XRTable xrTable5;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        public DevExpress.XtraReports.UI.XRTableCell PayPeriod;
        public DevExpress.XtraReports.UI.XRTableCell DateFrom;
        public DevExpress.XtraReports.UI.XRTableCell DateTo;
        public DevExpress.XtraReports.UI.XRTableCell CTC;
        /// <summary>
        /// Hidden templates: the formula1 pair covers the left half (x 0 and 266), the formula2
        /// pair the right half (x 399 and 665), each 30 high.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel formula1;
        private DevExpress.XtraReports.UI.XRLabel formula1_Value;
        private DevExpress.XtraReports.UI.XRLabel formula2;
        private DevExpress.XtraReports.UI.XRLabel formula2_Value;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        public DevExpress.XtraReports.UI.XRTableCell JobNumber;
        public DevExpress.XtraReports.UI.XRTableCell EmpName;
        public DevExpress.XtraReports.UI.XRTableCell Department;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        public DevExpress.XtraReports.UI.XRTableCell TipJobNumber;
        public DevExpress.XtraReports.UI.XRTableCell TipEmpName;
        public DevExpress.XtraReports.UI.XRTableCell TipDepartment;
        public DevExpress.XtraReports.UI.XRLabel PageTitle;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        public DevExpress.XtraReports.UI.XRLabel PageDateTime;
        private DevExpress.XtraReports.UI.XRLabel CheckedBy;
        private DevExpress.XtraReports.UI.XRLabel ApprovedBy;
        private DevExpress.XtraReports.UI.XRPictureBox PictureBoxCompanyLogo;
        public DevExpress.XtraReports.UI.XRLabel CompanyName;
        public DevExpress.XtraReports.UI.XRLabel TimePeriod;
        /// <summary>
        /// Inner group header holding the caption row xrTable2 and the value row xrTable3 for pin,
        /// name and department; KeepTogether keeps the two on one page.
        /// </summary>
        public DevExpress.XtraReports.UI.GroupHeaderBand JobNumberGroupHeader;
        private DevExpress.XtraReports.UI.GroupFooterBand JobNumberGroupFooter;
        public DevExpress.XtraReports.UI.XRPageInfo PageInfo;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.GroupFooterBand DepartmentGroupFooter;
        public DevExpress.XtraReports.UI.GroupHeaderBand DepartmentGroupHeader;
        /// <summary>
        /// Holds the totals row xrTable4 at Y 12, 30 high, with the generated formula totals placed
        /// below it.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRTable xrTable4;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        public DevExpress.XtraReports.UI.XRTableCell TipPayPeriodTotals;
        public DevExpress.XtraReports.UI.XRTableCell TotalRepayment;
        public DevExpress.XtraReports.UI.XRTableCell TotalReimbursement;
        public DevExpress.XtraReports.UI.XRTableCell TotalPay;
        /// <summary>
        /// Full-width separator whose left edge and width InitReport reuses for the header labels
        /// when there is no logo.
        /// </summary>
        private XRLine spLine;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable7 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.GrossBeforeTax = new DevExpress.XtraReports.UI.XRTableCell();
            this.Tax_Employee = new DevExpress.XtraReports.UI.XRTableCell();
            this.TotalAfterTax = new DevExpress.XtraReports.UI.XRTableCell();
            this.Repayment = new DevExpress.XtraReports.UI.XRTableCell();
            this.Reimbursement = new DevExpress.XtraReports.UI.XRTableCell();
            this.ActualPay = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable6 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipGrossBeforeTax = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipTax_Employee = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipTotalAfterTax = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipRepayment = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipReimbursement = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipActualPay = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipPayPeriod = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipDateFrom = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipDateEnd = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCTC = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable5 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.PayPeriod = new DevExpress.XtraReports.UI.XRTableCell();
            this.DateFrom = new DevExpress.XtraReports.UI.XRTableCell();
            this.DateTo = new DevExpress.XtraReports.UI.XRTableCell();
            this.CTC = new DevExpress.XtraReports.UI.XRTableCell();
            this.formula1 = new DevExpress.XtraReports.UI.XRLabel();
            this.formula1_Value = new DevExpress.XtraReports.UI.XRLabel();
            this.formula2 = new DevExpress.XtraReports.UI.XRLabel();
            this.formula2_Value = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.JobNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.EmpName = new DevExpress.XtraReports.UI.XRTableCell();
            this.Department = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipJobNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipEmpName = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipDepartment = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.CompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.TimePeriod = new DevExpress.XtraReports.UI.XRLabel();
            this.PictureBoxCompanyLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.spLine = new DevExpress.XtraReports.UI.XRLine();
            this.PageTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.CheckedBy = new DevExpress.XtraReports.UI.XRLabel();
            this.ApprovedBy = new DevExpress.XtraReports.UI.XRLabel();
            this.PageDateTime = new DevExpress.XtraReports.UI.XRLabel();
            this.PageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.JobNumberGroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.JobNumberGroupFooter = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.DepartmentGroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.DepartmentGroupFooter = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrTable4 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipPayPeriodTotals = new DevExpress.XtraReports.UI.XRTableCell();
            this.TotalRepayment = new DevExpress.XtraReports.UI.XRTableCell();
            this.TotalReimbursement = new DevExpress.XtraReports.UI.XRTableCell();
            this.TotalPay = new DevExpress.XtraReports.UI.XRTableCell();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable7,
            this.xrTable6,
            this.xrTable1,
            this.xrTable5,
            this.formula1,
            this.formula1_Value,
            this.formula2,
            this.formula2_Value});
            this.Detail.HeightF = 158F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable7
            // 
            this.xrTable7.BackColor = System.Drawing.Color.Transparent;
            this.xrTable7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 98F);
            this.xrTable7.Name = "xrTable7";
            this.xrTable7.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow7});
            this.xrTable7.SizeF = new System.Drawing.SizeF(797.9998F, 30F);
            this.xrTable7.StylePriority.UseBackColor = false;
            this.xrTable7.StylePriority.UseTextAlignment = false;
            this.xrTable7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.GrossBeforeTax,
            this.Tax_Employee,
            this.TotalAfterTax,
            this.Repayment,
            this.Reimbursement,
            this.ActualPay});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 1;
            // 
            // GrossBeforeTax
            // 
            this.GrossBeforeTax.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.GrossBeforeTax.Font = new System.Drawing.Font("Tahoma", 8F);
            this.GrossBeforeTax.Name = "GrossBeforeTax";
            this.GrossBeforeTax.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.GrossBeforeTax.StylePriority.UseBorders = false;
            this.GrossBeforeTax.StylePriority.UseFont = false;
            this.GrossBeforeTax.StylePriority.UseTextAlignment = false;
            this.GrossBeforeTax.Text = "GrossBeforeTax";
            this.GrossBeforeTax.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.GrossBeforeTax.Weight = 0.1666667170368975D;
            // 
            // Tax_Employee
            // 
            this.Tax_Employee.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.Tax_Employee.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Tax_Employee.Name = "Tax_Employee";
            this.Tax_Employee.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Tax_Employee.StylePriority.UseBorders = false;
            this.Tax_Employee.StylePriority.UseFont = false;
            this.Tax_Employee.StylePriority.UseTextAlignment = false;
            this.Tax_Employee.Text = "Tax_Employee";
            this.Tax_Employee.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.Tax_Employee.Weight = 0.16666670831372135D;
            // 
            // TotalAfterTax
            // 
            this.TotalAfterTax.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TotalAfterTax.Font = new System.Drawing.Font("Tahoma", 8F);
            this.TotalAfterTax.Name = "TotalAfterTax";
            this.TotalAfterTax.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TotalAfterTax.StylePriority.UseBorders = false;
            this.TotalAfterTax.StylePriority.UseFont = false;
            this.TotalAfterTax.StylePriority.UseTextAlignment = false;
            this.TotalAfterTax.Text = "TotalAfterTax";
            this.TotalAfterTax.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TotalAfterTax.Weight = 0.16666670998801966D;
            // 
            // Repayment
            // 
            this.Repayment.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.Repayment.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Repayment.Name = "Repayment";
            this.Repayment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Repayment.StylePriority.UseBorders = false;
            this.Repayment.StylePriority.UseFont = false;
            this.Repayment.StylePriority.UseTextAlignment = false;
            this.Repayment.Text = "Repayment";
            this.Repayment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.Repayment.Weight = 0.1666667093171828D;
            // 
            // Reimbursement
            // 
            this.Reimbursement.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.Reimbursement.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Reimbursement.Name = "Reimbursement";
            this.Reimbursement.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Reimbursement.StylePriority.UseBorders = false;
            this.Reimbursement.StylePriority.UseFont = false;
            this.Reimbursement.StylePriority.UseTextAlignment = false;
            this.Reimbursement.Text = "Reimbursement";
            this.Reimbursement.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.Reimbursement.Weight = 0.16666655634683125D;
            // 
            // ActualPay
            // 
            this.ActualPay.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.ActualPay.Font = new System.Drawing.Font("Tahoma", 8F);
            this.ActualPay.Name = "ActualPay";
            this.ActualPay.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ActualPay.StylePriority.UseBorders = false;
            this.ActualPay.StylePriority.UseFont = false;
            this.ActualPay.StylePriority.UseTextAlignment = false;
            this.ActualPay.Text = "ActualPay";
            this.ActualPay.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.ActualPay.Weight = 0.16666659899734743D;
            // 
            // xrTable6
            // 
            this.xrTable6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.xrTable6.LocationFloat = new DevExpress.Utils.PointFloat(0F, 64F);
            this.xrTable6.Name = "xrTable6";
            this.xrTable6.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow6});
            this.xrTable6.SizeF = new System.Drawing.SizeF(797.9999F, 34F);
            this.xrTable6.StylePriority.UseBackColor = false;
            this.xrTable6.StylePriority.UseTextAlignment = false;
            this.xrTable6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipGrossBeforeTax,
            this.TipTax_Employee,
            this.TipTotalAfterTax,
            this.TipRepayment,
            this.TipReimbursement,
            this.TipActualPay});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.StylePriority.UseBackColor = false;
            this.xrTableRow6.StylePriority.UseBorderColor = false;
            this.xrTableRow6.StylePriority.UseBorders = false;
            this.xrTableRow6.Weight = 1;
            // 
            // TipGrossBeforeTax
            // 
            this.TipGrossBeforeTax.BackColor = System.Drawing.Color.Transparent;
            this.TipGrossBeforeTax.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipGrossBeforeTax.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.TipGrossBeforeTax.Name = "TipGrossBeforeTax";
            this.TipGrossBeforeTax.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TipGrossBeforeTax.StylePriority.UseBackColor = false;
            this.TipGrossBeforeTax.StylePriority.UseBorders = false;
            this.TipGrossBeforeTax.StylePriority.UseFont = false;
            this.TipGrossBeforeTax.StylePriority.UseTextAlignment = false;
            this.TipGrossBeforeTax.Text = "TipGrossBeforeTax";
            this.TipGrossBeforeTax.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipGrossBeforeTax.Weight = 0.14574713726233526D;
            // 
            // TipTax_Employee
            // 
            this.TipTax_Employee.BackColor = System.Drawing.Color.Transparent;
            this.TipTax_Employee.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipTax_Employee.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.TipTax_Employee.Name = "TipTax_Employee";
            this.TipTax_Employee.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TipTax_Employee.StylePriority.UseBackColor = false;
            this.TipTax_Employee.StylePriority.UseBorders = false;
            this.TipTax_Employee.StylePriority.UseFont = false;
            this.TipTax_Employee.StylePriority.UseTextAlignment = false;
            this.TipTax_Employee.Text = "TipTax_Employee";
            this.TipTax_Employee.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipTax_Employee.Weight = 0.14574713695508304D;
            // 
            // TipTotalAfterTax
            // 
            this.TipTotalAfterTax.BackColor = System.Drawing.Color.Transparent;
            this.TipTotalAfterTax.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipTotalAfterTax.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.TipTotalAfterTax.Name = "TipTotalAfterTax";
            this.TipTotalAfterTax.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TipTotalAfterTax.StylePriority.UseBackColor = false;
            this.TipTotalAfterTax.StylePriority.UseBorders = false;
            this.TipTotalAfterTax.StylePriority.UseFont = false;
            this.TipTotalAfterTax.StylePriority.UseTextAlignment = false;
            this.TipTotalAfterTax.Text = "TipTotalAfterTax";
            this.TipTotalAfterTax.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipTotalAfterTax.Weight = 0.14574714666963656D;
            // 
            // TipRepayment
            // 
            this.TipRepayment.BackColor = System.Drawing.Color.Transparent;
            this.TipRepayment.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipRepayment.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.TipRepayment.Name = "TipRepayment";
            this.TipRepayment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TipRepayment.StylePriority.UseBackColor = false;
            this.TipRepayment.StylePriority.UseBorders = false;
            this.TipRepayment.StylePriority.UseFont = false;
            this.TipRepayment.StylePriority.UseTextAlignment = false;
            this.TipRepayment.Text = "TipRepayment";
            this.TipRepayment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipRepayment.Weight = 0.14574714277404202D;
            // 
            // TipReimbursement
            // 
            this.TipReimbursement.BackColor = System.Drawing.Color.Transparent;
            this.TipReimbursement.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipReimbursement.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.TipReimbursement.Name = "TipReimbursement";
            this.TipReimbursement.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TipReimbursement.StylePriority.UseBackColor = false;
            this.TipReimbursement.StylePriority.UseBorders = false;
            this.TipReimbursement.StylePriority.UseFont = false;
            this.TipReimbursement.StylePriority.UseTextAlignment = false;
            this.TipReimbursement.Text = "TipReimbursement";
            this.TipReimbursement.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipReimbursement.Weight = 0.14574713900045147D;
            // 
            // TipActualPay
            // 
            this.TipActualPay.BackColor = System.Drawing.Color.Transparent;
            this.TipActualPay.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipActualPay.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.TipActualPay.Name = "TipActualPay";
            this.TipActualPay.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TipActualPay.StylePriority.UseBackColor = false;
            this.TipActualPay.StylePriority.UseBorders = false;
            this.TipActualPay.StylePriority.UseFont = false;
            this.TipActualPay.StylePriority.UsePadding = false;
            this.TipActualPay.StylePriority.UseTextAlignment = false;
            this.TipActualPay.Text = "TipActualPay";
            this.TipActualPay.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipActualPay.Weight = 0.14574700672095703D;
            // 
            // xrTable1
            // 
            this.xrTable1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.SizeF = new System.Drawing.SizeF(797.9999F, 34F);
            this.xrTable1.StylePriority.UseBackColor = false;
            this.xrTable1.StylePriority.UseTextAlignment = false;
            this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipPayPeriod,
            this.TipDateFrom,
            this.TipDateEnd,
            this.TipCTC});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.StylePriority.UseBackColor = false;
            this.xrTableRow1.StylePriority.UseBorderColor = false;
            this.xrTableRow1.StylePriority.UseBorders = false;
            this.xrTableRow1.Weight = 1;
            // 
            // TipPayPeriod
            // 
            this.TipPayPeriod.BackColor = System.Drawing.Color.Transparent;
            this.TipPayPeriod.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipPayPeriod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.TipPayPeriod.Name = "TipPayPeriod";
            this.TipPayPeriod.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TipPayPeriod.StylePriority.UseBackColor = false;
            this.TipPayPeriod.StylePriority.UseBorders = false;
            this.TipPayPeriod.StylePriority.UseFont = false;
            this.TipPayPeriod.StylePriority.UseTextAlignment = false;
            this.TipPayPeriod.Text = "TipPayPeriod";
            this.TipPayPeriod.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipPayPeriod.Weight = 0.1457471456229551D;
            // 
            // TipDateFrom
            // 
            this.TipDateFrom.BackColor = System.Drawing.Color.Transparent;
            this.TipDateFrom.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipDateFrom.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.TipDateFrom.Name = "TipDateFrom";
            this.TipDateFrom.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TipDateFrom.StylePriority.UseBackColor = false;
            this.TipDateFrom.StylePriority.UseBorders = false;
            this.TipDateFrom.StylePriority.UseFont = false;
            this.TipDateFrom.StylePriority.UseTextAlignment = false;
            this.TipDateFrom.Text = "TipDateFrom";
            this.TipDateFrom.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipDateFrom.Weight = 0.145747136955083D;
            // 
            // TipDateEnd
            // 
            this.TipDateEnd.BackColor = System.Drawing.Color.Transparent;
            this.TipDateEnd.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipDateEnd.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.TipDateEnd.Name = "TipDateEnd";
            this.TipDateEnd.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TipDateEnd.StylePriority.UseBackColor = false;
            this.TipDateEnd.StylePriority.UseBorders = false;
            this.TipDateEnd.StylePriority.UseFont = false;
            this.TipDateEnd.StylePriority.UseTextAlignment = false;
            this.TipDateEnd.Text = "TipDateEnd";
            this.TipDateEnd.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipDateEnd.Weight = 0.14574714248932671D;
            // 
            // TipCTC
            // 
            this.TipCTC.BackColor = System.Drawing.Color.Transparent;
            this.TipCTC.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipCTC.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.TipCTC.Name = "TipCTC";
            this.TipCTC.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TipCTC.StylePriority.UseBackColor = false;
            this.TipCTC.StylePriority.UseBorders = false;
            this.TipCTC.StylePriority.UseFont = false;
            this.TipCTC.StylePriority.UseTextAlignment = false;
            this.TipCTC.Text = "TipCTC";
            this.TipCTC.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipCTC.Weight = 0.4372412843151406D;
            // 
            // xrTable5
            // 
            this.xrTable5.BackColor = System.Drawing.Color.Transparent;
            this.xrTable5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 34F);
            this.xrTable5.Name = "xrTable5";
            this.xrTable5.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow5});
            this.xrTable5.SizeF = new System.Drawing.SizeF(797.9998F, 30F);
            this.xrTable5.StylePriority.UseBackColor = false;
            this.xrTable5.StylePriority.UseTextAlignment = false;
            this.xrTable5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.PayPeriod,
            this.DateFrom,
            this.DateTo,
            this.CTC});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1;
            // 
            // PayPeriod
            // 
            this.PayPeriod.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.PayPeriod.Font = new System.Drawing.Font("Tahoma", 8F);
            this.PayPeriod.Name = "PayPeriod";
            this.PayPeriod.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.PayPeriod.StylePriority.UseBorders = false;
            this.PayPeriod.StylePriority.UseFont = false;
            this.PayPeriod.StylePriority.UseTextAlignment = false;
            this.PayPeriod.Text = "PayPeriod";
            this.PayPeriod.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.PayPeriod.Weight = 0.1666667170368975D;
            // 
            // DateFrom
            // 
            this.DateFrom.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.DateFrom.Font = new System.Drawing.Font("Tahoma", 8F);
            this.DateFrom.Name = "DateFrom";
            this.DateFrom.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.DateFrom.StylePriority.UseBorders = false;
            this.DateFrom.StylePriority.UseFont = false;
            this.DateFrom.StylePriority.UseTextAlignment = false;
            this.DateFrom.Text = "DateFrom";
            this.DateFrom.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.DateFrom.Weight = 0.16666670831372135D;
            this.DateFrom.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.DateFrom_EvaluateBinding);
            // 
            // DateTo
            // 
            this.DateTo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.DateTo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.DateTo.Name = "DateTo";
            this.DateTo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.DateTo.StylePriority.UseBorders = false;
            this.DateTo.StylePriority.UseFont = false;
            this.DateTo.StylePriority.UseTextAlignment = false;
            this.DateTo.Text = "DateTo";
            this.DateTo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.DateTo.Weight = 0.16666670998801966D;
            this.DateTo.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.DateTo_EvaluateBinding);
            // 
            // CTC
            // 
            this.CTC.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.CTC.Font = new System.Drawing.Font("Tahoma", 8F);
            this.CTC.Name = "CTC";
            this.CTC.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CTC.StylePriority.UseBorders = false;
            this.CTC.StylePriority.UseFont = false;
            this.CTC.StylePriority.UseTextAlignment = false;
            this.CTC.Text = "CTC";
            this.CTC.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.CTC.Weight = 0.4999998646613615D;
            // 
            // formula1
            // 
            this.formula1.BackColor = System.Drawing.Color.Transparent;
            this.formula1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.formula1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.formula1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 128F);
            this.formula1.Name = "formula1";
            this.formula1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.formula1.SizeF = new System.Drawing.SizeF(266F, 30F);
            this.formula1.StylePriority.UseBackColor = false;
            this.formula1.StylePriority.UseBorders = false;
            this.formula1.StylePriority.UseFont = false;
            this.formula1.StylePriority.UsePadding = false;
            this.formula1.StylePriority.UseTextAlignment = false;
            this.formula1.Text = "formula1";
            this.formula1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // formula1_Value
            // 
            this.formula1_Value.BackColor = System.Drawing.Color.Transparent;
            this.formula1_Value.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.formula1_Value.Font = new System.Drawing.Font("Tahoma", 8F);
            this.formula1_Value.LocationFloat = new DevExpress.Utils.PointFloat(266F, 128F);
            this.formula1_Value.Name = "formula1_Value";
            this.formula1_Value.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.formula1_Value.SizeF = new System.Drawing.SizeF(133F, 30F);
            this.formula1_Value.StylePriority.UseBackColor = false;
            this.formula1_Value.StylePriority.UseBorders = false;
            this.formula1_Value.StylePriority.UseFont = false;
            this.formula1_Value.StylePriority.UsePadding = false;
            this.formula1_Value.StylePriority.UseTextAlignment = false;
            this.formula1_Value.Text = "formula1_Value";
            this.formula1_Value.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // formula2
            // 
            this.formula2.BackColor = System.Drawing.Color.Transparent;
            this.formula2.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.formula2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.formula2.LocationFloat = new DevExpress.Utils.PointFloat(399F, 128F);
            this.formula2.Name = "formula2";
            this.formula2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.formula2.SizeF = new System.Drawing.SizeF(265.9999F, 30F);
            this.formula2.StylePriority.UseBackColor = false;
            this.formula2.StylePriority.UseBorders = false;
            this.formula2.StylePriority.UseFont = false;
            this.formula2.StylePriority.UsePadding = false;
            this.formula2.StylePriority.UseTextAlignment = false;
            this.formula2.Text = "formula2";
            this.formula2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // formula2_Value
            // 
            this.formula2_Value.BackColor = System.Drawing.Color.Transparent;
            this.formula2_Value.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.formula2_Value.Font = new System.Drawing.Font("Tahoma", 8F);
            this.formula2_Value.LocationFloat = new DevExpress.Utils.PointFloat(664.9999F, 128F);
            this.formula2_Value.Name = "formula2_Value";
            this.formula2_Value.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.formula2_Value.SizeF = new System.Drawing.SizeF(132.9999F, 30F);
            this.formula2_Value.StylePriority.UseBackColor = false;
            this.formula2_Value.StylePriority.UseBorders = false;
            this.formula2_Value.StylePriority.UseFont = false;
            this.formula2_Value.StylePriority.UsePadding = false;
            this.formula2_Value.StylePriority.UseTextAlignment = false;
            this.formula2_Value.Text = "formula2_Value";
            this.formula2_Value.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTable3
            // 
            this.xrTable3.BackColor = System.Drawing.Color.Transparent;
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 34.00002F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3});
            this.xrTable3.SizeF = new System.Drawing.SizeF(797.9999F, 30F);
            this.xrTable3.StylePriority.UseBackColor = false;
            this.xrTable3.StylePriority.UseTextAlignment = false;
            this.xrTable3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.JobNumber,
            this.EmpName,
            this.Department});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1;
            // 
            // JobNumber
            // 
            this.JobNumber.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.JobNumber.Font = new System.Drawing.Font("Tahoma", 8F);
            this.JobNumber.Name = "JobNumber";
            this.JobNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.JobNumber.StylePriority.UseBorders = false;
            this.JobNumber.StylePriority.UseFont = false;
            this.JobNumber.StylePriority.UseTextAlignment = false;
            this.JobNumber.Text = "JobNumber";
            this.JobNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.JobNumber.Weight = 0.11334584174791947D;
            // 
            // EmpName
            // 
            this.EmpName.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.EmpName.Font = new System.Drawing.Font("Tahoma", 8F);
            this.EmpName.Name = "EmpName";
            this.EmpName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.EmpName.StylePriority.UseBorders = false;
            this.EmpName.StylePriority.UseFont = false;
            this.EmpName.StylePriority.UseTextAlignment = false;
            this.EmpName.Text = "EmpName";
            this.EmpName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.EmpName.Weight = 0.22669163004020174D;
            // 
            // Department
            // 
            this.Department.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.Department.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Department.Name = "Department";
            this.Department.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.Department.StylePriority.UseBorders = false;
            this.Department.StylePriority.UseFont = false;
            this.Department.StylePriority.UseTextAlignment = false;
            this.Department.Text = "Department";
            this.Department.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.Department.Weight = 0.34003742160304457D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipJobNumber,
            this.TipEmpName,
            this.TipDepartment});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.StylePriority.UseBackColor = false;
            this.xrTableRow2.StylePriority.UseBorderColor = false;
            this.xrTableRow2.StylePriority.UseBorders = false;
            this.xrTableRow2.Weight = 1;
            // 
            // TipJobNumber
            // 
            this.TipJobNumber.BackColor = System.Drawing.Color.Transparent;
            this.TipJobNumber.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipJobNumber.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.TipJobNumber.Name = "TipJobNumber";
            this.TipJobNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TipJobNumber.StylePriority.UseBackColor = false;
            this.TipJobNumber.StylePriority.UseBorders = false;
            this.TipJobNumber.StylePriority.UseFont = false;
            this.TipJobNumber.StylePriority.UseTextAlignment = false;
            this.TipJobNumber.Text = "TipJobNumber";
            this.TipJobNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipJobNumber.Weight = 0.09911895420724857D;
            // 
            // TipEmpName
            // 
            this.TipEmpName.BackColor = System.Drawing.Color.Transparent;
            this.TipEmpName.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipEmpName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.TipEmpName.Name = "TipEmpName";
            this.TipEmpName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TipEmpName.StylePriority.UseBackColor = false;
            this.TipEmpName.StylePriority.UseBorders = false;
            this.TipEmpName.StylePriority.UseFont = false;
            this.TipEmpName.StylePriority.UseTextAlignment = false;
            this.TipEmpName.Text = "TipEmpName";
            this.TipEmpName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipEmpName.Weight = 0.19823788887981508D;
            // 
            // TipDepartment
            // 
            this.TipDepartment.BackColor = System.Drawing.Color.Transparent;
            this.TipDepartment.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipDepartment.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.TipDepartment.Name = "TipDepartment";
            this.TipDepartment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TipDepartment.StylePriority.UseBackColor = false;
            this.TipDepartment.StylePriority.UseBorders = false;
            this.TipDepartment.StylePriority.UseFont = false;
            this.TipDepartment.StylePriority.UseTextAlignment = false;
            this.TipDepartment.Text = "TipDepartment";
            this.TipDepartment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipDepartment.Weight = 0.2973567924104973D;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.CompanyName,
            this.TimePeriod,
            this.PictureBoxCompanyLogo,
            this.spLine,
            this.PageTitle});
            this.PageHeader.Font = new System.Drawing.Font("Tahoma", 8F);
            this.PageHeader.HeightF = 157.6667F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.StylePriority.UseFont = false;
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // CompanyName
            // 
            this.CompanyName.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.CompanyName.LocationFloat = new DevExpress.Utils.PointFloat(269.9999F, 14.99999F);
            this.CompanyName.Name = "CompanyName";
            this.CompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CompanyName.SizeF = new System.Drawing.SizeF(518.0001F, 42F);
            this.CompanyName.StylePriority.UseFont = false;
            this.CompanyName.StylePriority.UseTextAlignment = false;
            this.CompanyName.Text = "CompanyName";
            this.CompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // TimePeriod
            // 
            this.TimePeriod.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TimePeriod.LocationFloat = new DevExpress.Utils.PointFloat(270.0016F, 98.99998F);
            this.TimePeriod.Name = "TimePeriod";
            this.TimePeriod.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TimePeriod.SizeF = new System.Drawing.SizeF(517.9985F, 25F);
            this.TimePeriod.StylePriority.UseFont = false;
            this.TimePeriod.StylePriority.UseTextAlignment = false;
            this.TimePeriod.Text = "TimePeriod";
            this.TimePeriod.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TimePeriod.Visible = false;
            // 
            // PictureBoxCompanyLogo
            // 
            this.PictureBoxCompanyLogo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.PictureBoxCompanyLogo.Name = "PictureBoxCompanyLogo";
            this.PictureBoxCompanyLogo.SizeF = new System.Drawing.SizeF(270F, 145F);
            this.PictureBoxCompanyLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            // 
            // spLine
            // 
            this.spLine.LineWidth = 2;
            this.spLine.LocationFloat = new DevExpress.Utils.PointFloat(0F, 148.6667F);
            this.spLine.Name = "spLine";
            this.spLine.SizeF = new System.Drawing.SizeF(798F, 5F);
            // 
            // PageTitle
            // 
            this.PageTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.PageTitle.LocationFloat = new DevExpress.Utils.PointFloat(269.9999F, 56.99997F);
            this.PageTitle.Name = "PageTitle";
            this.PageTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.PageTitle.SizeF = new System.Drawing.SizeF(518.0001F, 41.99998F);
            this.PageTitle.StylePriority.UseFont = false;
            this.PageTitle.StylePriority.UseTextAlignment = false;
            this.PageTitle.Text = "PageTitle";
            this.PageTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTable2
            // 
            this.xrTable2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xrTable2.SizeF = new System.Drawing.SizeF(797.9999F, 34F);
            this.xrTable2.StylePriority.UseBackColor = false;
            this.xrTable2.StylePriority.UseTextAlignment = false;
            this.xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.CheckedBy,
            this.ApprovedBy,
            this.PageDateTime,
            this.PageInfo});
            this.PageFooter.Font = new System.Drawing.Font("Tahoma", 8F);
            this.PageFooter.HeightF = 62.95834F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.StylePriority.UseFont = false;
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // CheckedBy
            // 
            this.CheckedBy.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.CheckedBy.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.CheckedBy.Name = "CheckedBy";
            this.CheckedBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.CheckedBy.SizeF = new System.Drawing.SizeF(309.6319F, 23F);
            this.CheckedBy.StylePriority.UseFont = false;
            this.CheckedBy.StylePriority.UseTextAlignment = false;
            this.CheckedBy.Text = "CheckedBy";
            this.CheckedBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ApprovedBy
            // 
            this.ApprovedBy.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ApprovedBy.LocationFloat = new DevExpress.Utils.PointFloat(500.0831F, 0F);
            this.ApprovedBy.Name = "ApprovedBy";
            this.ApprovedBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.ApprovedBy.SizeF = new System.Drawing.SizeF(297.9167F, 23F);
            this.ApprovedBy.StylePriority.UseFont = false;
            this.ApprovedBy.StylePriority.UseTextAlignment = false;
            this.ApprovedBy.Text = "ApprovedBy";
            this.ApprovedBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PageDateTime
            // 
            this.PageDateTime.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.PageDateTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 28.99996F);
            this.PageDateTime.Name = "PageDateTime";
            this.PageDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.PageDateTime.SizeF = new System.Drawing.SizeF(309.632F, 25F);
            this.PageDateTime.StylePriority.UseFont = false;
            this.PageDateTime.Text = "PageDateTime";
            // 
            // PageInfo
            // 
            this.PageInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PageInfo.Format = "Page :{0}/{1}";
            this.PageInfo.LocationFloat = new DevExpress.Utils.PointFloat(502.0831F, 28.99996F);
            this.PageInfo.Name = "PageInfo";
            this.PageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.PageInfo.SizeF = new System.Drawing.SizeF(295.9167F, 25F);
            this.PageInfo.StylePriority.UseFont = false;
            this.PageInfo.StylePriority.UseTextAlignment = false;
            this.PageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // JobNumberGroupHeader
            // 
            this.JobNumberGroupHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3,
            this.xrTable2});
            this.JobNumberGroupHeader.Font = new System.Drawing.Font("Tahoma", 8F);
            this.JobNumberGroupHeader.HeightF = 64.00002F;
            this.JobNumberGroupHeader.KeepTogether = true;
            this.JobNumberGroupHeader.Name = "JobNumberGroupHeader";
            this.JobNumberGroupHeader.StylePriority.UseFont = false;
            // 
            // JobNumberGroupFooter
            // 
            this.JobNumberGroupFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine1});
            this.JobNumberGroupFooter.Font = new System.Drawing.Font("Tahoma", 8F);
            this.JobNumberGroupFooter.HeightF = 12.5F;
            this.JobNumberGroupFooter.Name = "JobNumberGroupFooter";
            // 
            // xrLine1
            // 
            this.xrLine1.BorderWidth = 2F;
            this.xrLine1.ForeColor = System.Drawing.Color.Transparent;
            this.xrLine1.LineWidth = 2;
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(797.9999F, 5F);
            this.xrLine1.StylePriority.UseBorderWidth = false;
            this.xrLine1.StylePriority.UseForeColor = false;
            // 
            // DepartmentGroupHeader
            // 
            this.DepartmentGroupHeader.Font = new System.Drawing.Font("Tahoma", 8F);
            this.DepartmentGroupHeader.HeightF = 0F;
            this.DepartmentGroupHeader.Level = 1;
            this.DepartmentGroupHeader.Name = "DepartmentGroupHeader";
            this.DepartmentGroupHeader.StylePriority.UseFont = false;
            // 
            // DepartmentGroupFooter
            // 
            this.DepartmentGroupFooter.Font = new System.Drawing.Font("Tahoma", 8F);
            this.DepartmentGroupFooter.HeightF = 0F;
            this.DepartmentGroupFooter.Level = 2;
            this.DepartmentGroupFooter.Name = "DepartmentGroupFooter";
            this.DepartmentGroupFooter.StylePriority.UseFont = false;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine2,
            this.xrTable4});
            this.ReportFooter.Font = new System.Drawing.Font("Tahoma", 8F);
            this.ReportFooter.HeightF = 47F;
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.StylePriority.UseFont = false;
            // 
            // xrLine2
            // 
            this.xrLine2.BorderWidth = 2F;
            this.xrLine2.LineWidth = 2;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 3.000005F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(798F, 5F);
            this.xrLine2.StylePriority.UseBorderWidth = false;
            // 
            // xrTable4
            // 
            this.xrTable4.BackColor = System.Drawing.Color.Transparent;
            this.xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 12.00002F);
            this.xrTable4.Name = "xrTable4";
            this.xrTable4.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow4});
            this.xrTable4.SizeF = new System.Drawing.SizeF(798F, 30F);
            this.xrTable4.StylePriority.UseBackColor = false;
            this.xrTable4.StylePriority.UseTextAlignment = false;
            this.xrTable4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipPayPeriodTotals,
            this.TotalRepayment,
            this.TotalReimbursement,
            this.TotalPay});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1;
            // 
            // TipPayPeriodTotals
            // 
            this.TipPayPeriodTotals.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipPayPeriodTotals.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.TipPayPeriodTotals.Name = "TipPayPeriodTotals";
            this.TipPayPeriodTotals.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TipPayPeriodTotals.StylePriority.UseBorders = false;
            this.TipPayPeriodTotals.StylePriority.UseFont = false;
            this.TipPayPeriodTotals.StylePriority.UseTextAlignment = false;
            this.TipPayPeriodTotals.Text = "TipPayPeriodTotals";
            this.TipPayPeriodTotals.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipPayPeriodTotals.Weight = 0.4999999627045031D;
            // 
            // TotalRepayment
            // 
            this.TotalRepayment.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TotalRepayment.Font = new System.Drawing.Font("Tahoma", 8F);
            this.TotalRepayment.Name = "TotalRepayment";
            this.TotalRepayment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TotalRepayment.StylePriority.UseBorders = false;
            this.TotalRepayment.StylePriority.UseFont = false;
            this.TotalRepayment.StylePriority.UseTextAlignment = false;
            this.TotalRepayment.Text = "TotalRepayment";
            this.TotalRepayment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TotalRepayment.Weight = 0.1666667800267169D;
            // 
            // TotalReimbursement
            // 
            this.TotalReimbursement.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TotalReimbursement.Font = new System.Drawing.Font("Tahoma", 8F);
            this.TotalReimbursement.Name = "TotalReimbursement";
            this.TotalReimbursement.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TotalReimbursement.StylePriority.UseBorders = false;
            this.TotalReimbursement.StylePriority.UseFont = false;
            this.TotalReimbursement.StylePriority.UseTextAlignment = false;
            this.TotalReimbursement.Text = "TotalReimbursement";
            this.TotalReimbursement.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TotalReimbursement.Weight = 0.16666636244332875D;
            // 
            // TotalPay
            // 
            this.TotalPay.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)
                        | DevExpress.XtraPrinting.BorderSide.Left)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TotalPay.Font = new System.Drawing.Font("Tahoma", 8F);
            this.TotalPay.Name = "TotalPay";
            this.TotalPay.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.TotalPay.StylePriority.UseBorders = false;
            this.TotalPay.StylePriority.UseFont = false;
            this.TotalPay.StylePriority.UseTextAlignment = false;
            this.TotalPay.Text = "TotalPay";
            this.TotalPay.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TotalPay.Weight = 0.16666689482545122D;
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.HeightF = 39F;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.HeightF = 15F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // PayReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.JobNumberGroupHeader,
            this.JobNumberGroupFooter,
            this.DepartmentGroupHeader,
            this.DepartmentGroupFooter,
            this.ReportFooter,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.Margins = new System.Drawing.Printing.Margins(14, 15, 39, 15);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "14.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
        #endregion
    }
}
