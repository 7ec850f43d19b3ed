// The payroll filter bar: the employees to report on (a drop-down list of the stored employees
// with check boxes), the pay group (pay-period type) and the start and end dates.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZKTimeNet.BLL.HR;
using ZKTimeNet.Entities.HR;
using ZKTimeNet.Entities.Report;
using ZKTimeNet.UI.PayAlgorithm;
using ZKTimeNet.UI.PayAlgorithm.Algorithm;

namespace UI.Reports
{
    /// <summary>
    /// The filter bar's contract with a report screen: GetFilter returns the chosen filter.
    /// </summary>
    public interface IUCReportFilter
    {
        BaseFilterClass GetFilter();
    }

    public class UCReportFilter2 : UserControl, IUCReportFilter
    {
        readonly Button btnEmps = new Button { AutoSize = true, Margin = new Padding(0) };
        /// <summary>
        /// The visible texts come from the setters below; labWork shows the employee being worked
        /// on.
        /// </summary>
        readonly Label lab1 = NewLabel(), lab2 = NewLabel(), lab3 = NewLabel(), lab4 = NewLabel(), labWork = NewLabel();
        readonly ComboBox cboGroup = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 100, DisplayMember = "Value" };
        readonly DateTimePicker dtpStart = NewDate(), dtpEnd = NewDate();
        readonly ListView lvEmps = new ListView { View = View.Details, CheckBoxes = true, FullRowSelect = true, Size = new Size(280, 220) };
        readonly ToolStripDropDown dropDown = new ToolStripDropDown();

        public UCReportFilter2()
        {
            Name = "UCReportFilter2";
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            flow.Controls.AddRange(new Control[] { btnEmps, lab1, cboGroup, lab2, lab3, dtpStart, lab4, dtpEnd, labWork });
            Controls.Add(flow);
            lvEmps.Columns.Add("PIN", 90);
            lvEmps.Columns.Add("Name", 170);
            // The employee list is loaded once, when the control is created. Each item keeps its
            // Employee in Tag for GetFilter.
            foreach (var emp in new EmployeeBLL().GetAllEmployees())
                lvEmps.Items.Add(new ListViewItem(new[] { emp.emp_pin, emp.emp_Name }) { Tag = emp });
            // The list is hosted in a drop-down fixed at the list's 280 by 220 size, which opens
            // just under the button.
            dropDown.Items.Add(new ToolStripControlHost(lvEmps) { AutoSize = false, Size = lvEmps.Size });
            btnEmps.Click += (s, e) => dropDown.Show(btnEmps, 0, btnEmps.Height);
            var today = System.DateTime.Today;
            // The range defaults to the current month. On the 17th, AddDays(-16) gives the 1st;
            // one month later less a day gives the month's last day, such as the 30th of a 30-day
            // month.
            dtpStart.Value = today.AddDays(1 - today.Day);
            dtpEnd.Value = dtpStart.Value.AddMonths(1).AddDays(-1);
        }

        static Label NewLabel() { return new Label { AutoSize = true, Margin = new Padding(8, 4, 2, 0) }; }

        static DateTimePicker NewDate() { return new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100 }; }

        public string Button1Text { set { btnEmps.Text = value; } }
        public string Label1Text { set { lab1.Text = value; } }
        public string Label2Text { set { lab2.Text = value; } }
        public string Label3Text { set { lab3.Text = value; } }
        public string Label4Text { set { lab4.Text = value; } }
        public string ColPinText { set { lvEmps.Columns[0].Text = value; } }
        public string ColNameText { set { lvEmps.Columns[1].Text = value; } }

        /// <summary>
        /// Needs at least one group, because the first one is selected and setting index 0 on an
        /// empty list throws. The combo shows each pair's Value text.
        /// </summary>
        public void SetEmpGroups(List<KeyValuePair<CalculateType, string>> groups)
        {
            cboGroup.Items.Clear();
            cboGroup.Items.AddRange(groups.Cast<object>().ToArray());
            cboGroup.SelectedIndex = 0;
        }

        // The checked employees, the dates and the pay group; null when no employee is checked.
        public BaseFilterClass GetFilter()
        {
            var emps = lvEmps.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => (Employee)i.Tag).ToList();
            if (emps.Count == 0) return null;
            // The cast relies on a selected group, which SetEmpGroups provides; the dates are
            // taken without their time part.
            return new Filter2Class { SelectedEmps = emps, DateFrom = dtpStart.Value.Date, DateTo = dtpEnd.Value.Date, PeriodType = ((KeyValuePair<CalculateType, string>)cboGroup.SelectedItem).Key };
        }

        // Called for each employee while a report is built: shows who is being worked on.
        public void CallBack(PayParams param)
        {
            labWork.Text = param.emp.emp_pin + " " + param.emp.emp_Name;
            // Refresh repaints the label at once instead of at the next paint message, so the name
            // updates while the caller keeps working.
            labWork.Refresh();
        }
    }
}
