// Stand-in for the DevExpress grid this program uses: a DataGridView showing the DataSource list in the view's columns.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        internal readonly BindingSource Source = new BindingSource();
        readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = System.Drawing.SystemColors.Window
        };
        object dataSource;
        public GridControl() { Controls.Add(grid); }
        public BaseView MainView { get; set; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                grid.DataSource = null;
                grid.Columns.Clear();
                var view = MainView as GridView;
                // Columns are copied from MainView only here, so columns added to the view later
                // don't show, and a VisibleIndex of -1 only sorts first; in DevExpress the view's
                // columns show as they change, and a negative VisibleIndex hides a column.
                if (view != null) grid.Columns.AddRange(view.Columns.OrderBy(c => c.VisibleIndex).Select(c => c.Column).ToArray());
                Source.DataSource = value;
                Source.ResetBindings(false);
                Source.Position = 0;
                grid.DataSource = Source;
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView { }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { RowFocus }

    public class GridOptionsView { public bool ShowGroupPanel { get; set; } }

    // Row handles are the list indexes: the grid neither sorts nor groups.
    public class GridView : BaseView, ISupportInitialize
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public object GetFocusedRow() { return GridControl.Source.Position < 0 ? null : GridControl.Source.Current; }
        public int GetFocusedDataSourceRowIndex() { return GridControl.Source.Position; }
        public int GetRowHandle(int dataSourceIndex) { return dataSourceIndex; }
        public void DeleteRow(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < GridControl.Source.Count) GridControl.Source.RemoveAt(rowHandle);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        /// <summary>
        /// AllowEdit and ReadOnly are only stored, and the stub grid is read-only whatever they
        /// hold; DevExpress lets a cell be edited unless these forbid it.
        /// </summary>
        public bool AllowEdit { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        internal readonly DataGridViewTextBoxColumn Column = new DataGridViewTextBoxColumn();
        public string Name { get { return Column.Name; } set { Column.Name = value; } }
        public string Caption { get { return Column.HeaderText; } set { Column.HeaderText = value; } }
        public string FieldName { get { return Column.DataPropertyName; } set { Column.DataPropertyName = value; } }
        public bool Visible { get { return Column.Visible; } set { Column.Visible = value; } }
        public int VisibleIndex { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }
}
