// The report preview: a window with the report's rows (the DataMember table of its DataSource)
// in a grid, and a toolbar whose export commands raise the OnExport...ItemClick events.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ReportManager
{
    /// <summary>
    /// Handed to an export handler, which passes its result back through Action so that the preview
    /// can report a failure.
    /// </summary>
    public class ExportItemClickEventArgs : EventArgs
    {
        // Called by the handler: true when the export ran, false when it failed.
        public Action<bool> Action { get; set; }
    }

    public class PrintingSystem
    {
        readonly ToolStrip toolBar;

        internal PrintingSystem(ToolStrip toolBar) { this.toolBar = toolBar; }

        // A toolbar command carries its command's name; None hides it.
        public void SetCommandVisibility(PrintingSystemCommand command, CommandVisibility visibility)
        {
            // Items are matched by Name. The buttons are named ExportXls, ExportXlsx, SendXls and
            // SendXlsx, so a command whose name matches none of these changes nothing. Any
            // visibility other than None shows the item.
            foreach (ToolStripItem item in toolBar.Items)
                if (item.Name == command.ToString()) item.Visible = visibility != CommandVisibility.None;
        }
    }

    public class PreviewForm : Form
    {
        internal PreviewForm(ToolStrip toolBar) { PrintingSystem = new PrintingSystem(toolBar); }

        public PrintingSystem PrintingSystem { get; private set; }
    }

    public class ReportPrintToolEx
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public ReportPrintToolEx(XtraReport report)
        {
            Report = report;
            var bar = new ToolStrip();
            // The fourth constructor argument becomes the item's Name, which SetCommandVisibility
            // matches against.
            bar.Items.Add(new ToolStripButton("Export to XLS", null, (s, e) => Raise(OnExportXlsItemClick), "ExportXls"));
            bar.Items.Add(new ToolStripButton("Export to XLSX", null, (s, e) => Raise(OnExportXlsxItemClick), "ExportXlsx"));
            bar.Items.Add(new ToolStripButton("Mail as XLS", null, (s, e) => Raise(OnExportXlsToMailItemClick), "SendXls"));
            bar.Items.Add(new ToolStripButton("Mail as XLSX", null, (s, e) => Raise(OnExportXlsxToMailItemClick), "SendXlsx"));
            PreviewForm = new PreviewForm(bar) { Size = new Size(900, 600), StartPosition = FormStartPosition.CenterScreen };
            PreviewForm.Controls.Add(grid);
            // The toolbar is added after the grid so that docking places it first, along the top
            // edge; the filled grid takes the rest of the window.
            PreviewForm.Controls.Add(bar);
        }

        public XtraReport Report { get; private set; }
        public PreviewForm PreviewForm { get; private set; }
        public event EventHandler<ExportItemClickEventArgs> OnExportXlsItemClick, OnExportXlsxItemClick, OnExportXlsToMailItemClick, OnExportXlsxToMailItemClick;

        /// <summary>
        /// A click with no handler does nothing. A handler gets an Action: calling it with false
        /// shows an error box over the preview, and calling it with true shows nothing.
        /// </summary>
        void Raise(EventHandler<ExportItemClickEventArgs> handler)
        {
            if (handler == null) return;
            handler(this, new ExportItemClickEventArgs { Action = ok => { if (!ok) MessageBox.Show(PreviewForm, "Export failed.", PreviewForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); } });
        }

        /// <summary>
        /// The grid shows the DataMember table of the report's DataSource. The window opens
        /// modeless, so this method returns at once.
        /// </summary>
        public void ShowPreview()
        {
            PreviewForm.Text = Report.DisplayName;
            grid.DataSource = Report.DataSource;
            grid.DataMember = Report.DataMember;
            PreviewForm.Show();
        }
    }
}
