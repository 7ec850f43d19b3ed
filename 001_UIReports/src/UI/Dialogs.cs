// The module's small dialogs: a quick card's title and dates, a table report's name and source.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZKTimeNet.Entities.Report;
using ZKTimeNet.Entities.Report.Dynamic;

namespace UI.Reports
{
    /// <summary>
    /// Builds the dialogs' shared frame and labels in code; each dialog passes in its own controls,
    /// which sit at fixed pixel positions.
    /// </summary>
    internal static class Dialogs
    {
        // A fixed-size dialog holding the controls, with OK and Cancel at its bottom right.
        public static void Setup(Form form, int width, int height, params Control[] controls)
        {
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = form.MinimizeBox = form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(width, height);
            // The buttons sit 35 px above the bottom, with OK 170 px and Cancel 87 px left of the
            // right edge. For width 355, OK spans 185–260 and Cancel spans 268–343, leaving 12 px
            // to the edge. Each button's DialogResult closes a modal dialog with that result.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(width - 170, height - 35, 75, 25) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(width - 87, height - 35, 75, 25) };
            // Enter presses OK and Escape presses Cancel, so the keyboard ends the dialog with the
            // same results as the buttons.
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.Controls.AddRange(controls);
            form.Controls.AddRange(new Control[] { ok, cancel });
        }

        /// <summary>
        /// The label drops 3 px below y so that its text lines up with a 22-px box placed at the
        /// same y.
        /// </summary>
        public static Label Label(string text, int x, int y) { return new Label { Text = text, AutoSize = true, Location = new Point(x, y + 3) }; }
    }

    // Edits the card it is given: its title, and whether it reports over the filter's dates
    // (DType -1) or over its own range.
    public class FormEditCardEntity : Form
    {
        readonly TextBox txtTitle = new TextBox { Bounds = new Rectangle(110, 12, 230, 22) };
        readonly RadioButton rdoFilter = new RadioButton { Text = "The filter's dates", AutoSize = true, Location = new Point(110, 45) };
        readonly RadioButton rdoOwn = new RadioButton { Text = "Own range", AutoSize = true, Location = new Point(110, 70) };
        readonly DateTimePicker dtpFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Bounds = new Rectangle(110, 95, 110, 22) };
        readonly DateTimePicker dtpTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Bounds = new Rectangle(230, 95, 110, 22) };

        public FormEditCardEntity()
        {
            Dialogs.Setup(this, 355, 170, Dialogs.Label("Title", 12, 12), txtTitle, Dialogs.Label("Dates", 12, 45), rdoFilter, rdoOwn, dtpFrom, dtpTo);
            // Only rdoOwn is watched: both radio buttons share one container, so checking either
            // one changes rdoOwn and fires this. The pickers can be edited only for an own range.
            rdoOwn.CheckedChanged += (s, e) => dtpFrom.Enabled = dtpTo.Enabled = rdoOwn.Checked;
        }

        public CardEntity Entity { get; set; }

        /// <summary>
        /// Entity must be set before the dialog is shown, because it is read here and not in the
        /// constructor.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            txtTitle.Text = Entity.Title;
            dtpFrom.Value = Entity.DateFrom;
            dtpTo.Value = Entity.DateTo;
            rdoOwn.Checked = (int)Entity.DType != -1;
            rdoFilter.Checked = !rdoOwn.Checked;
            // This is set directly because CheckedChanged does not fire when rdoOwn keeps its
            // value. For example, an Entity with DType -1 leaves rdoOwn unchecked, as it started.
            dtpFrom.Enabled = dtpTo.Enabled = rdoOwn.Checked;
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Entity is changed in place, and only on OK; Cancel or closing the window leaves it
            // unchanged. The dates lose their time part and are stored even when the filter's
            // dates are chosen.
            if (DialogResult == DialogResult.OK)
            {
                Entity.Title = txtTitle.Text;
                Entity.DType = (DateType)(rdoOwn.Checked ? 0 : -1);
                Entity.DateFrom = dtpFrom.Value.Date;
                Entity.DateTo = dtpTo.Value.Date;
            }
            base.OnFormClosing(e);
        }
    }

    // A table report's name and source; a new report when none is given.
    public class FrmModifyReport : Form
    {
        readonly TextBox txtName = new TextBox { Bounds = new Rectangle(110, 12, 230, 22) };
        readonly ComboBox cboSource = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Bounds = new Rectangle(110, 45, 230, 22) };

        public FrmModifyReport()
        {
            Text = "Report";
            Dialogs.Setup(this, 355, 120, Dialogs.Label("Name", 12, 12), txtName, Dialogs.Label("Data Source", 12, 45), cboSource);
            // The list is filled here so that OnLoad can pick its first item: Enum.GetValues sorts
            // by value, so Items[0] is Pay_Report (300).
            cboSource.Items.AddRange(Enum.GetValues(typeof(ReportDataSource)).Cast<object>().ToArray());
        }

        public TableReport Report { get; private set; }

        /// <summary>
        /// Sets the report to edit and then shows the dialog; a form shown without a report gets a
        /// new one in OnLoad.
        /// </summary>
        public DialogResult ShowDialog(TableReport report)
        {
            Report = report;
            return ShowDialog();
        }

        protected override void OnLoad(EventArgs e)
        {
            // A new report uses the filter's dates (DType -1), today for its own range and the
            // first data source. It stays in Report even when the dialog is cancelled, so callers
            // must go by the DialogResult.
            if (Report == null) Report = new TableReport { DType = (DateType)(-1), DateFrom = DateTime.Today, DateTo = DateTime.Today, reportType = (ReportDataSource)cboSource.Items[0] };
            txtName.Text = Report.reportName;
            cboSource.SelectedItem = Report.reportType;
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                Report.reportName = txtName.Text;
                Report.reportType = (ReportDataSource)cboSource.SelectedItem;
            }
            base.OnFormClosing(e);
        }
    }
}
