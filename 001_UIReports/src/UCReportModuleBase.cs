/*
 * Base report module that lists report templates for each data source and lets users design,
 * import, export and delete them. It also keeps a set of quick cards bound to the card control and
 * renders a chosen card as a previewable report. On load it reads the rights flags, enables the
 * buttons, applies the texts, fills the template types, data sources and cards, and then builds
 * and fills the one-row special-values table. Later steps rely on that order: controls and cards
 * read the rights flags, and SetSpecialData expects that row to exist. Choosing a data source
 * refills the left grid with embedded and stored templates, or the right grid with dynamic table
 * and card reports. Viewing a fixed card resolves its template, stores the dates in the
 * special-values row, gets a DataSet from the overridable GetDataSource and opens a preview with
 * export handlers attached.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using ReportManager;
using Spire.Xls;
using UI.Reports.Helper;
using UI.Reports.Languages;
using ZKTimeNet.BLL.Report;
using ZKTimeNet.Entities.HR;
using ZKTimeNet.Entities.Report;
using ZKTimeNet.Entities.Report.Dynamic;
using ZKTimeNet.Entities.Report.Fixed;
using ZKTimeNet.Global.Core;
using ZKTimeNet.Global.Utilities;
using ZKTimeNet.UI.Base;
using ZKTimeNet.ZKControl;
using CardEntity = ZKTimeNet.Entities.Report.CardEntity;

namespace UI.Reports
{
    public partial class UCReportModuleBase : ModuleBase
    {
        /// <summary>
        /// Permission flags read by InitControl, LoadQuickCard, UpdateQuickCard and
        /// ucReportCards1_ViewReport. They start true, and LoadRights, which subclasses can
        /// override, sets them before any of those readers run.
        /// </summary>
        protected bool updateRight = true, deleteRight = true, viewRight = true;

        /// <summary>
        /// Selects which band of ReportDataSource values and quick cards the module shows: Employee
        /// the 100s, Attendance the 200s, Payroll the 300s. Any other value leaves both the
        /// data-source list and the card list empty.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        protected virtual ReportMenu MenuType { get; set; }
        
        /// <summary>
        /// Card entity store, used to load cards by source range and to create, update and delete
        /// them.
        /// </summary>
        readonly CardEntityBLL ceBll = new CardEntityBLL();
        /// <summary>
        /// Store for customized fixed templates, used to list them, create, update and delete them,
        /// and look one up by ID.
        /// </summary>
        readonly RepTemplateBLL repBll = new RepTemplateBLL();
        /// <summary>
        /// Store for the dynamic table reports shown in the right grid.
        /// </summary>
        readonly ReportEntityBLL repEntityBll = new ReportEntityBLL();
        /// <summary>
        /// Loads the field list of each dynamic table report.
        /// </summary>
        readonly ReportFieldBLL repFieldsBll = new ReportFieldBLL();
        /// <summary>
        /// Items of the left data-source combo box, rebuilt by InitDBSourceList from the
        /// ReportDataSource values in the menu's band.
        /// </summary>
        readonly List<ComboxItem> DSource1 = new List<ComboxItem>();
        
        /// <summary>
        /// Items of the right data-source combo box. The base never fills it, so a subclass must
        /// add items, for example in an InitDBSourceList override, before LoadDBSourceList binds
        /// it.
        /// </summary>
        protected readonly List<ComboxItem> DSource2 = new List<ComboxItem>();

        /// <summary>
        /// Backing list of the cards shown in ucReportCards1. Each entry's CardModel is the
        /// persisted card entity, and every add, edit or delete updates this list and then rebinds
        /// the control.
        /// </summary>
        readonly List<QuickCard> DQuickCards = new List<QuickCard>();
        /// <summary>
        /// One-row table keyed by PID 1 holding report title, date range, company data, format
        /// strings and localized captions. GetDataSchema and GetDataSource put a copy of it as
        /// table 0 of every report DataSet.
        /// </summary>
        protected readonly DataTable dtSpecialValues = new DataTable();
        /// <summary>
        /// Filter panel set by the subclass; ucReportCards1_ViewReport asks it for the filter
        /// before building any report.
        /// </summary>
        protected IUCReportFilter ucReportFilter;
        /// <summary>
        /// Only builds the designer controls; all data loading waits for the Load event, where it
        /// is skipped in design mode.
        /// </summary>
        public UCReportModuleBase()
        {
            InitializeComponent();
            // Puts a 5-pixel gap between cards in place of the zero spacing set in
            // InitializeComponent.
            ucReportCards1.VerticalSpace = 5;
            ucReportCards1.HorizontalSpace = 5;
        }

        #region Load Language

        /// <summary>
        /// Runs the setup only at run time. Rights come first because InitControl and LoadQuickCard
        /// read them, and the special-values columns must exist before LoadSpecialData adds its
        /// row.
        /// </summary>
        private void UCReportModule_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                LoadRights();
                InitControl();
                LoadText();
                // The base LoadTemplateType hands its argument straight to Items.AddRange.
                // Subclasses override it to supply the template type names, where index 0 stands
                // for fixed templates and index 1 for dynamic ones.
                LoadTemplateType(null);
                // Selecting the first entry raises SelectedIndexChanged, which shows the fixed
                // panel. With no items both panels keep the hidden state set in
                // InitializeComponent.
                if (comTemplateType.Items.Count > 0)
                    comTemplateType.SelectedIndex = 0;
                // Binding a non-empty list selects its first item, which raises
                // SelectedValueChanged and fills the matching template grid.
                LoadDBSourceList();
                LoadQuickCard();
                InitSpecialSchema();
                LoadSpecialData();
            }
        }

        #endregion

        #region 权限及控件

        /// <summary>
        /// The base grants all three rights; subclasses override this to set the flags to other
        /// values.
        /// </summary>
        protected virtual void LoadRights()
        {
            updateRight = true;
            deleteRight = true;
            viewRight = true;
        }

        /// <summary>
        /// These six properties expose the Enabled state of the fixed and dynamic add, design and
        /// delete buttons to subclasses.
        /// </summary>
        protected bool FixedTemplateAddEnabled
        {
            get { return btnAddTemplate1.Enabled; }
            set { btnAddTemplate1.Enabled = value; }
        }

        protected bool FixedTemplateDesignEnabled
        {
            get { return btnDesignTemplate1.Enabled; }
            set { btnDesignTemplate1.Enabled = value; }
        }

        protected bool FixedTemplateDeleteEnabled
        {
            get { return btnDeleteTemplate1.Enabled; }
            set { btnDeleteTemplate1.Enabled = value; }
        }

        protected bool DynamicTemplateAddEnabled
        {
            get { return btnAddTemplate2.Enabled; }
            set { btnAddTemplate2.Enabled = value; }
        }

        protected bool DynamicTemplateDesignEnabled
        {
            get { return btnDesignTemplate2.Enabled; }
            set { btnDesignTemplate2.Enabled = value; }
        }

        protected bool DynamicTemplateDeleteEnabled
        {
            get { return btnDeleteTemplate2.Enabled; }
            set { btnDeleteTemplate2.Enabled = value; }
        }

        /// <summary>
        /// Shows or hides the dynamic panel and sizes the fixed panel to half or all of panTop's
        /// width. With panTop at 981 pixels the fixed panel becomes 490 wide, because of integer
        /// division, or 981 wide.
        /// </summary>
        private bool DynamicTemplateVisible
        {
            get { return panDynamicTemplate.Visible; }
            set
            {
                panDynamicTemplate.Visible = value;
                if (panDynamicTemplate.Visible)
                    panFixedTemplate.Width = panTop.Width / 2;
                else
                    panFixedTemplate.Width = panTop.Width;
            }
        }

        /// <summary>
        /// Adds a subclass filter control to the bottom panel at most once. A control whose Name is
        /// already present there is not added, so filter controls need distinct names.
        /// </summary>
        protected void AddFilterControl(Control control)
        {
            if (!panBottom.Controls.ContainsKey(control.Name))
            {
                panBottom.Controls.Add(control);
            }
        }

        /// <summary>
        /// Looks the control up by Name rather than by reference, so it removes whichever child of
        /// the bottom panel carries that Name.
        /// </summary>
        protected void RemoveFilterControl(Control control)
        {
            if (panBottom.Controls.ContainsKey(control.Name))
            {
                panBottom.Controls.RemoveByKey(control.Name);
            }
        }

        /// <summary>
        /// Enables the add and design buttons of both panels only with update right, and both
        /// delete buttons only with delete right. LoadRights must have run first.
        /// </summary>
        protected virtual void InitControl()
        {
            DynamicTemplateAddEnabled = DynamicTemplateDesignEnabled = updateRight;
            FixedTemplateDesignEnabled = FixedTemplateAddEnabled = updateRight;
            DynamicTemplateDeleteEnabled = FixedTemplateDeleteEnabled = deleteRight;
        }

        /// <summary>
        /// Replaces the template-type entries. Clearing first drops any previous selection, so the
        /// caller picks an index afterwards.
        /// </summary>
        protected virtual void LoadTemplateType(string[] items)
        {
            comTemplateType.Items.Clear();
            comTemplateType.Items.AddRange(items);
        }

        /// <summary>
        /// Index 0 shows only the fixed panel and index 1 only the dynamic one, each docked to fill
        /// panTopContent. Any other index, such as -1 after the list is cleared, disables both
        /// panels without hiding them.
        /// </summary>
        private void comTemplateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comTemplateType.SelectedIndex)
            {
                case 0:
                    panDynamicTemplate.Visible = false;
                    panFixedTemplate.Enabled = true;
                    panFixedTemplate.Dock = DockStyle.Fill;
                    panFixedTemplate.Visible = true;
                    // Sends the filled panel to the back of the z-order so the template-type label
                    // and combo box stay drawn above it.
                    panFixedTemplate.SendToBack();
                    break;
                case 1:
                    panFixedTemplate.Visible = false;
                    panDynamicTemplate.Enabled = true;
                    panDynamicTemplate.Dock = DockStyle.Fill;
                    panDynamicTemplate.Visible = true;
                    panDynamicTemplate.SendToBack();
                    break;
                default:
                    panFixedTemplate.Enabled =
                    panDynamicTemplate.Enabled = false;
                    break;
            }
        }


        /// <summary>
        /// Applies localized text after the base module has applied its own. The second argument of
        /// each GetText call is the fallback text.
        /// </summary>
        public override void LoadText()
        {
            base.LoadText();

            // These strings are static members of CardEntityExtend, so assigning them here changes
            // them for every user of that type in the process.
            CardEntityExtend.StrDesign = GetText("TipDesign", "Design");
            CardEntityExtend.StrRemove = GetText("TipRemove", "Remove");
            CardEntityExtend.StrSetting = GetText("TipSetting", "Setting");

            labDataSourceDynamic.Text = labDataSourceFixed.Text = GetText("labDataSource.Text", "Data Source");
            gColTitle.Caption = GetText("gColTitle", "Title");
            gColType.Caption = GetText("gColType", "Type");
            // The dynamic grid reuses the fixed grid's text keys, so both grids show the same
            // column captions.
            gColTitle1.Caption = GetText("gColTitle", "Title");
            gColType1.Caption = GetText("gColType", "Type");

            btnAddTemplate1.ToolTip = btnAddTemplate2.ToolTip = GetText("TipAdd", "Add");
            btnDesignTemplate1.ToolTip = btnDesignTemplate2.ToolTip = GetText("TipDesign", "Design");
            btnDeleteTemplate1.ToolTip = btnDeleteTemplate2.ToolTip = GetText("TipDelete", "Delete");
            btnAddQuickCard1.ToolTip = btnAddQuickCard2.ToolTip = GetText("TipAddToQuickCard", "Add to quick card");
            picLocal.ToolTip = GetText("TipLocal", "Local");
            picOnline.ToolTip = GetText("TipOnline", "Online");

            // Import and export buttons exist only on the fixed panel, so these tooltips have no
            // second-panel counterpart.
            btnImportTemplate1.ToolTip = GetText("TipImportTemplate", "Import Template");
            btnExportTemplate1.ToolTip = GetText("TipExportTemplate", "Export Template");


            // Passes the current UI culture name, for example en-US, to
            // LocalizerManagement.SetLocalizer once the texts are set.
            LocalizerManagement.SetLocalizer(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }
        
        /// <summary>
        /// Rebuilds DSource1 from every ReportDataSource value whose number falls in the menu's
        /// band: 100 to 198 for Employee, 200 to 298 for Attendance and 300 to 398 for Payroll,
        /// since each upper bound is exclusive. Under Attendance, value 215 becomes an item whose
        /// text is the translation of RepDS_ plus the enum name, falling back to the enum name.
        /// </summary>
        protected virtual void InitDBSourceList()
        {
            DSource1.Clear();
            foreach (ReportDataSource item in Enum.GetValues(typeof(ReportDataSource)))
            {
                ComboxItem temp = null;
                switch (MenuType)
                {
                    case ReportMenu.Employee:
                        if ((int) item >= 100 && (int) item < 199)
                            temp = new ComboxItem((int) item, GetText("RepDS_" + item, item.ToString()));
                        break;
                    case ReportMenu.Attendance:
                        if ((int) item >= 200 && (int) item < 299)
                            temp = new ComboxItem((int) item, GetText("RepDS_" + item, item.ToString()));
                        break;
                    case ReportMenu.Payroll:
                        if ((int) item >= 300 && (int) item < 399)
                            temp = new ComboxItem((int) item, GetText("RepDS_" + item, item.ToString()));
                        break;
                }
                // Values outside the band leave temp null and are skipped.
                if (temp != null)
                    DSource1.Add(temp);
            }
        }

        /// <summary>
        /// Clearing DataSource before setting DisplayMember and ValueMember makes each combo box
        /// rebind with the new members, so items show Description and SelectedItem carries Value.
        /// </summary>
        private void LoadDBSourceList()
        {
            // left source
            InitDBSourceList();
            comDBSource1.DataSource = null;
            comDBSource1.DisplayMember = "Description";
            comDBSource1.ValueMember = "Value";
            comDBSource1.DataSource = DSource1;
            // right source
            comDBSource2.DataSource = null;
            comDBSource2.DisplayMember = "Description";
            comDBSource2.ValueMember = "Value";
            comDBSource2.DataSource = DSource2;
        }

        /// <summary>
        /// Loads the persisted cards for the menu's source range, wraps each one as a QuickCard and
        /// binds the list to the card control. DQuickCards is cleared first, so repeated calls do
        /// not duplicate cards.
        /// </summary>
        private void LoadQuickCard()
        {
            DQuickCards.Clear();
            List<ZKTimeNet.Entities.Report.CardEntity> entities = new List<ZKTimeNet.Entities.Report.CardEntity>();
            switch (MenuType)
            {
                case ReportMenu.Employee:
                    entities.AddRange(ceBll.GetListBySourceType(100, 199));
                    break;
                case ReportMenu.Attendance:
                    entities.AddRange(ceBll.GetListBySourceType(200, 299));
                    break;
                case ReportMenu.Payroll:
                    entities.AddRange(ceBll.GetListBySourceType(300, 399));
                    break;
            }
            foreach (var item in entities)
            {
                // ToQuickCard builds the display card, whose extra top-left icon is then masked
                // with updateRight. OnAddQuickCard and UpdateQuickCard apply the same mask.
                var qCard = item.ToQuickCard();
                //  ignore the left top ex button
                qCard.LeftTopExIconVisiblity = qCard.LeftTopExIconVisiblity && updateRight;
                DQuickCards.Add(qCard);
            }
            // Binds the list object itself here; later changes rebind with an array snapshot from
            // ToArray.
            ucReportCards1.BindSource = DQuickCards;
        }

        /// <summary>
        /// Defines the special-values columns. PID carries both a unique constraint and the primary
        /// key, so each PID can occur at most once. The method must run once per instance, because
        /// adding an existing column name again throws a DuplicateNameException.
        /// </summary>
        protected virtual void InitSpecialSchema()
        {
            dtSpecialValues.Columns.Add("PID", typeof(int));
            dtSpecialValues.Constraints.Add(new UniqueConstraint("PK_Special", dtSpecialValues.Columns["PID"]));
            dtSpecialValues.PrimaryKey = new[] { dtSpecialValues.Columns["PID"] };

            dtSpecialValues.Columns.Add("ReportTitle", typeof(string));
            dtSpecialValues.Columns.Add("ReportDateTime", typeof(DateTime));
            dtSpecialValues.Columns.Add("ReportDateTimeString", typeof(string));
            dtSpecialValues.Columns.Add("ReportDateFrom", typeof(DateTime));
            dtSpecialValues.Columns.Add("ReportDateFromString", typeof(string));
            dtSpecialValues.Columns.Add("ReportDateTo", typeof(DateTime));
            dtSpecialValues.Columns.Add("ReportDateToString", typeof(string));

            // Image column; LoadSpecialData stores the company logo or null here.
            dtSpecialValues.Columns.Add("CompanyLogo", typeof(Image));
            dtSpecialValues.Columns.Add("CompanyName", typeof(string));
            dtSpecialValues.Columns.Add("CompanyAddr", typeof(string));
            dtSpecialValues.Columns.Add("CompanyWebSite", typeof(string));
            dtSpecialValues.Columns.Add("CompanyPhone", typeof(string));

            // Holds the global duration, date and time format strings, refreshed on each
            // LoadSpecialData call.
            dtSpecialValues.Columns.Add("DurationFormat", typeof(string));
            dtSpecialValues.Columns.Add("DateFormat", typeof(string));
            dtSpecialValues.Columns.Add("TimeFormat", typeof(string));

            // The Lab columns receive localized caption strings in LoadSpecialData.
            dtSpecialValues.Columns.Add("LabReportDateTime", typeof(string));
            dtSpecialValues.Columns.Add("LabPageInfo", typeof(string));
            dtSpecialValues.Columns.Add("LabPageChecked", typeof(string));
            dtSpecialValues.Columns.Add("LabPageApproved", typeof(string));
            dtSpecialValues.Columns.Add("LabCompanyName", typeof(string));
            dtSpecialValues.Columns.Add("LabCompanyAddr", typeof(string));
            dtSpecialValues.Columns.Add("LabDeptName", typeof(string));
            dtSpecialValues.Columns.Add("LabPositionName", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpUID", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpName", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpFirstName", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpLastName", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpAddr", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpCity", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpState", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpPost", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpBirthday", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpGender", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpNationalID", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpHiredDate", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpCardNumber", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpPhone", typeof(string));
            dtSpecialValues.Columns.Add("LabEmpFiredDate", typeof(string));
            dtSpecialValues.Columns.Add("LabPunchType", typeof(string));
            dtSpecialValues.Columns.Add("LabWorkCode", typeof(string));
            dtSpecialValues.Columns.Add("LabName", typeof(string));
            dtSpecialValues.Columns.Add("LabDate", typeof(string));
            dtSpecialValues.Columns.Add("LabDateTime", typeof(string));
            dtSpecialValues.Columns.Add("LabType", typeof(string));
            dtSpecialValues.Columns.Add("LabEnabled", typeof(string));
            dtSpecialValues.Columns.Add("LabRemark", typeof(string));
            dtSpecialValues.Columns.Add("LabExpression", typeof(string));
        }
        /// <summary>
        /// Creates the single PID 1 row on the first call, or reuses row 0 later, then writes
        /// company data, format strings and captions into it. The title and date columns are left
        /// for SetSpecialData.
        /// </summary>
        protected virtual void LoadSpecialData()
        {
            DataRow dataRow = null;
            if (dtSpecialValues.Rows.Count == 0)
            {
                dataRow = dtSpecialValues.NewRow();
                dataRow["PID"] = 1;
                dtSpecialValues.Rows.Add(dataRow);
            }
            else
            {
                dataRow = dtSpecialValues.Rows[0];
                dataRow["PID"] = 1;
            }

            var companyName = string.Empty;
            bool refrshCmpLogo;
            Image img;
            // CompanyLogo.Get returns the company record and, through out parameters, the company
            // name, a logo image and a flag that decides whether the logo is stored.
            var cmp = ZKTimeNet.BLL.HR.CompanyLogo.Get(out companyName, out img, out refrshCmpLogo);

            // When the flag is false the logo column is set to null rather than keeping an earlier
            // image.
            dataRow.SetDataRowValue("CompanyLogo", refrshCmpLogo ? img : null);
            dataRow.SetDataRowValue("CompanyName", companyName);
            dataRow.SetDataRowValue("CompanyWebSite", cmp.cmp_website);
            dataRow.SetDataRowValue("CompanyAddr", cmp.cmp_address1);
            dataRow.SetDataRowValue("CompanyPhone", cmp.cmp_phone);

            dataRow.SetDataRowValue("DurationFormat", GlobaVaribles.DurationFormatStr);
            dataRow.SetDataRowValue("DateFormat", GlobaVaribles.DateFormatStr);
            dataRow.SetDataRowValue("TimeFormat", GlobaVaribles.TimeFormatStr);

            // Captions pass an empty default text to GetText.
            dataRow.SetDataRowValue("LabReportDateTime", GetText("TipPageDateTime", ""));
            dataRow.SetDataRowValue("LabPageInfo", GetText("TipPageInfo", ""));
            dataRow.SetDataRowValue("LabPageChecked", GetText("CheckedBy", ""));
            dataRow.SetDataRowValue("LabPageApproved", GetText("ApprovedBy", ""));
            dataRow.SetDataRowValue("LabCompanyName", GetText("lblCompanyName.Text", ""));
            dataRow.SetDataRowValue("LabCompanyAddr", GetText("LabCompanyAddr", ""));
            dataRow.SetDataRowValue("LabDeptName", GetText("TipDepartment", ""));
            dataRow.SetDataRowValue("LabPositionName", GetText("lblEmpTitle.Text", ""));
            dataRow.SetDataRowValue("LabEmpUID", GetText("TipJobNumber", ""));
            dataRow.SetDataRowValue("LabEmpName", GetText("TipFullName", ""));
            dataRow.SetDataRowValue("LabEmpFirstName", GetText("LabEmpFirstName", ""));
            dataRow.SetDataRowValue("LabEmpLastName", GetText("LabEmpLastName", ""));
            dataRow.SetDataRowValue("LabEmpAddr", GetText("UserInfoTipPermanentAddress", ""));
            dataRow.SetDataRowValue("LabEmpCity", GetText("UserInfoTipCity", ""));
            dataRow.SetDataRowValue("LabEmpState", GetText("UserInfoTipEmpState", ""));
            dataRow.SetDataRowValue("LabEmpPost", GetText("lblPostal.Text", ""));
            dataRow.SetDataRowValue("LabEmpBirthday", GetText("UserInfoTipBirthDay", ""));
            dataRow.SetDataRowValue("LabEmpGender", GetText("UserInfoTipGender", ""));
            dataRow.SetDataRowValue("LabEmpNationalID", GetText("lblNationalID.Text", ""));
            dataRow.SetDataRowValue("LabEmpHiredDate", GetText("lblEmpHireDate.Text", ""));
            dataRow.SetDataRowValue("LabEmpCardNumber", GetText("TipCardNumber", ""));
            dataRow.SetDataRowValue("LabEmpPhone", GetText("lblEmpPhone.Text", ""));
            dataRow.SetDataRowValue("LabEmpFiredDate", GetText("emp_firedate", ""));
            dataRow.SetDataRowValue("LabPunchType", GetText("TipRecordType", ""));
            dataRow.SetDataRowValue("LabWorkCode", GetText("TipWorkCode", ""));
            dataRow.SetDataRowValue("LabName", GetText("TipName", ""));
            dataRow.SetDataRowValue("LabDate", GetText("TipDate", ""));
            dataRow.SetDataRowValue("LabDateTime", GetText("TipDateTime", ""));
            dataRow.SetDataRowValue("LabType", GetText("TipType", ""));
            dataRow.SetDataRowValue("LabEnabled", GetText("TipEnabled", ""));
            dataRow.SetDataRowValue("LabRemark", GetText("TipRemark", ""));
            dataRow.SetDataRowValue("LabExpression", GetText("TipExpression", ""));
        }

        /// <summary>
        /// Writes the per-report values into row 0 just before a report is built, so
        /// LoadSpecialData must already have created that row. The generation time is taken now and
        /// stored both raw and formatted. Both range dates are stored raw and as strings through
        /// the overridable formatters.
        /// </summary>
        protected void SetSpecialData(string repTitle, DateTime dFrom, DateTime dTo)
        {
            DataRow dataRow = dtSpecialValues.Rows[0];
            dataRow["ReportTitle"] = repTitle;

            var dtNow = DateTime.Now;
            dataRow["ReportDateTime"] = dtNow;
            dataRow["ReportDateTimeString"] = GetDateTimeString(dtNow);

            dataRow["ReportDateFrom"] = dFrom;
            dataRow["ReportDateFromString"] = GetDateString(dFrom);

            dataRow["ReportDateTo"] = dTo;
            dataRow["ReportDateToString"] = GetDateString(dTo);
        }
        #endregion

        #region 报表处理

        /// <summary>
        /// Returns the selected left data source, or -1 cast to ReportDataSource when nothing is
        /// selected. The grid handlers treat any value not above 0 as no selection.
        /// </summary>
        protected ReportDataSource GetDataSourceType1()
        {
            var dbSource = comDBSource1.SelectedItem as ComboxItem;
            var reportType = (ReportDataSource)(-1);
            if (dbSource != null)
                reportType = (ReportDataSource)dbSource.Value;
            return reportType;
        }

        /// <summary>
        /// Same as GetDataSourceType1, but for the right combo box.
        /// </summary>
        protected ReportDataSource GetDataSourceType2()
        {
            var dbSource = comDBSource2.SelectedItem as ComboxItem;
            var reportType = (ReportDataSource)(-1);
            if (dbSource != null)
                reportType = (ReportDataSource)dbSource.Value;
            return reportType;
        }

        /// <summary>
        /// Builds in-memory template entries from the embedded resource names whose second
        /// underscore-separated part equals the data source number. A name like X_215_Y matches
        /// source 215, and a name with no underscore is skipped. Each entry gets ID 0, type
        /// LocalTemplate and a FileName of $ plus the resource name, which later code uses to
        /// recognise it as embedded.
        /// </summary>
        private List<RepTemplate> GetEmbeddedTemplates(ReportDataSource rds)
        {
            List<RepTemplate> embeddedTemplates = new List<RepTemplate>();
            foreach (var r in ResourceExtend.GetReportTemplates())
            {
                var pair = r.Split(new[] { '_' });
                if (pair.Length > 1)
                {
                    if(pair[1] == ((int)rds).ToString())
                    {
                        embeddedTemplates.Add(new RepTemplate() { ID = 0, Name = GetText(r, r), Template = ResourceExtend.GetTemplate(r), DataSourceType = rds, TemplateType = TemplateType.LocalTemplate, TemplateTypeDes = GetText(TemplateType.LocalTemplate.ToString(), ""), FileName = "$" + r });
                    }
                }
            }
            return embeddedTemplates;
        }

        /// <summary>
        /// Loads the stored templates for the source and tags each one as Customize with a
        /// localized type text. The lambda returns the same objects, changed in place.
        /// </summary>
        private List<RepTemplate> GetCustomizedTemplates(ReportDataSource rds)
        {
            return repBll.GetEntities(rds).ConvertAll(item =>
                {
                    item.TemplateType = TemplateType.Customize;
                    item.TemplateTypeDes = GetText(TemplateType.Customize.ToString(), "");
                    return item;
                });
        }

        /// <summary>
        /// Refills the left grid with embedded templates first and customized ones after them. When
        /// no valid source is selected the grid keeps its previous contents. OnRefreshGridViewLeft
        /// also calls this with null arguments, which works because neither argument is read.
        /// </summary>
        private void comDBSource1_SelectedValueChanged(object sender, EventArgs e)
        {
            //  refresh left business
            //get embedded list
            List<RepTemplate> tempList = new List<RepTemplate>();

            var rds = GetDataSourceType1();
            if ((int)rds > 0)
            {
                tempList.AddRange(GetEmbeddedTemplates(rds));
                tempList.AddRange(GetCustomizedTemplates(rds));
                // Column field names are set on every refresh to match RepTemplate property names.
                gColTitle.FieldName = "Name";
                gColType.FieldName = "TemplateTypeDes";
                // The grid's DataSource stays a List<RepTemplate>, the type OnDesignCard and
                // GetReportTemplate cast it back to.
                dGCFixedTemplates.DataSource = tempList;
            }
        }

        /// <summary>
        /// Filters all stored dynamic reports by type in memory. Each match then gets localized
        /// date-type and report-type texts and its field list, loaded with one lookup per report.
        /// </summary>
        private List<TableReport> GetDynamicTableReport(ReportDataSource rds)
        {
            var tempTableReports = repEntityBll.GetAll().FindAll(item => item.reportType == rds);
            foreach (var report in tempTableReports)
            {
                report.DTypeString = GetText("CustomDate_" + (int)report.DType, report.DType.ToString());
                report.reportTypeString = GetText("CustomReport_" + (int)report.reportType, report.reportType.ToString());
                report.reportFieldList = repFieldsBll.GetFieldsByReportId(report.id);
                report.DynamicTypeDes = GetText("Dynamic_Table1", "");
            }
            return tempTableReports;
        }

        /// <summary>
        /// The base version supplies no card reports; subclasses override it to add them to the
        /// right grid.
        /// </summary>
        protected virtual List<CardReport> GetDynamicCardReport(ReportDataSource rds)
        {
            return new List<CardReport>();
        }

        /// <summary>
        /// Refills the right grid with table reports followed by card reports in one
        /// List&lt;BaseReport&gt;, the type GetTableReportStyle casts back to. When no valid source
        /// is selected the grid keeps its previous contents.
        /// </summary>
        private void comDBSource2_SelectedValueChanged(object sender, EventArgs e)
        {
            //  refresh right business
            List<BaseReport> tempList = new List<BaseReport>();

            var rds = GetDataSourceType2();
            if ((int)rds > 0)
            {
                tempList.AddRange(GetDynamicTableReport(rds));
                tempList.AddRange(GetDynamicCardReport(rds));
                gColTitle1.FieldName = "reportName";
                gColType1.FieldName = "DynamicTypeDes";
                dGCDynamicTemplates.DataSource = tempList;
            }
        }
        /// <summary>
        /// Formatting hooks used by SetSpecialData and by subclasses; each returns an empty string
        /// for a null value.
        /// </summary>
        protected virtual string GetDateString(DateTime? dt)
        {
            if (!dt.HasValue)
                return string.Empty;

            return dt.Value.GetReportDateString(null);
        }
        protected virtual string GetTimeString(DateTime? dt)
        {
            if (!dt.HasValue)
                return string.Empty;

            return dt.Value.GetReportTimeString();
        }
        protected virtual string GetDateTimeString(DateTime? dt)
        {
            if(!dt.HasValue)
                return string.Empty;

            return dt.Value.GetReportDateTimeString();
        }
        /// <summary>
        /// Formats a minute count through ConvertMinutes with the mm pattern.
        /// </summary>
        protected virtual string GetDurationString(decimal mins)
        {
            return mins.ConvertMinutes("mm");
        }
        /// <summary>
        /// Casts to decimal and calls the virtual decimal overload, so an override of that overload
        /// also covers double input.
        /// </summary>
        protected string GetDurationString(double mins)
        {
            return GetDurationString((decimal)mins);
        }
        /// <summary>
        /// Schema for design time. The base returns a DataSet in the current UI culture holding
        /// only a copy of the special-values table, so later edits to dtSpecialValues do not reach
        /// it. Overrides add the data table after it, because OnDesignTemplate binds the report to
        /// Tables[1].
        /// </summary>
        protected virtual DataSet GetDataSchema(ReportDataSource type, double rate = 0.1, object fields = null)
        {
            var ds = new DataSet()
            {
                Locale = Thread.CurrentThread.CurrentUICulture,
                Tables = { dtSpecialValues.Copy() }
            };
            return ds;
        }
        /// <summary>
        /// Loads report data for a filter. begin and end are fractions of the progress range: 0.15
        /// and 0.85 when called from ViewFixedTemplateReport. With no DataSet given, the base
        /// creates one holding a copy of the special values. Overrides must leave the data in
        /// Tables[1] with at least one row, or the viewer shows the no-data message.
        /// </summary>
        protected virtual DataSet GetDataSource(ReportDataSource type, BaseFilterClass filter, double begin, double end, DataSet ds = null)
        {
            if(ds == null)
            {
                ds = new DataSet()
                {
                    Locale = Thread.CurrentThread.CurrentUICulture,
                };
                ds.Tables.Add(dtSpecialValues.Copy());
            }
            return ds;
        }
        /// <summary>
        /// Variant taking ReportParams that also returns two dictionaries beside the DataSet; the
        /// base returns them empty.
        /// </summary>
        protected virtual Tuple<DataSet, object, object> GetDataSource(ReportDataSource type, ReportParams rparams, double begin, double end, DataSet ds = null)
        {
            if (ds == null)
            {
                ds = new DataSet()
                {
                    Locale = Thread.CurrentThread.CurrentUICulture,
                };
                ds.Tables.Add(dtSpecialValues.Copy());
            }
            return new Tuple<DataSet, object, object>(ds, new Dictionary<string, string>(), new Dictionary<string, List<object>>());
        }
        /// <summary>
        /// Re-runs the left selection handler to reload the fixed-template grid after a change.
        /// </summary>
        protected void OnRefreshGridViewLeft()
        {
            comDBSource1_SelectedValueChanged(null, null);
        }

        /// <summary>
        /// Re-runs the right selection handler to reload the dynamic grid.
        /// </summary>
        protected void OnRefreshGridViewRight()
        {
            comDBSource2_SelectedValueChanged(null,null);
        }

        /// <summary>
        /// Creates a blank report bound to the schema of the selected left source and opens it in
        /// the designer. The layout is stored only if the designer reports a change and the user
        /// confirms. It is then serialized to XML, copied into a byte array of the stream's length
        /// and saved as a new Customize template, after which the left grid reloads.
        /// </summary>
        private void btnAddTemplate1_Click(object sender, EventArgs e)
        {
            var rds = GetDataSourceType1();
            XtraReport report = new XtraReport();
            report.DataSource = GetDataSchema(rds);
            report.DisplayName = GetText("NewReport", "New Report");
            //  design it
            XRDesignFormEx rptDesignerForm = new XRDesignFormEx();
            rptDesignerForm.OpenReport(report);
            rptDesignerForm.ShowDialog();
            //  save template
            if (rptDesignerForm.ReportChanged && XtraMessageBoxHelper.ConfirmYesNo(GetText("MsgSaveReport", "Save Report?")) == DialogResult.Yes)
            {
                using (Stream stream = new MemoryStream())
                {
                    report.SaveLayoutToXml(stream);
                    RepTemplate template = new RepTemplate { TemplateType = TemplateType.Customize, DataSourceType = rds, Name = report.DisplayName, Template = new byte[stream.Length] };
                    // SaveLayoutToXml leaves the position at the end, so the stream is rewound
                    // before Read copies the bytes.
                    stream.Seek(0, SeekOrigin.Begin);
                    stream.Read(template.Template, 0, template.Template.Length);
                    repBll.CreateEntity(template);
                }
                OnRefreshGridViewLeft();
            }
        }

        /// <summary>
        /// Opens the focused fixed-grid row in the designer when it is a RepTemplate; any other
        /// row, or no focused row, does nothing.
        /// </summary>
        private void btnDesignTemplate1_Click(object sender, EventArgs e)
        {
            object o = dGVFixedTemplate1.GetFocusedRow();
            if (o is RepTemplate)
            {
                var template = o as RepTemplate;
                if (template != null)
                {
                    OnDesignTemplate(template);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then removes a template. For an embedded template it only deletes
        /// the override file written by OnSaveTemplate, so FileName $Rep_215 maps to
        /// Templates\Rep_215.xml. It then reports a reset and returns true whether or not the file
        /// existed. An embedded entry without a $ name returns false. Customized templates are
        /// deleted from the store and count as removed only on ErrorCode.Successful.
        /// </summary>
        private bool OnDeleteTemplate(RepTemplate template)
        {
            if (XtraMessageBoxHelper.ConfirmYesNo(GetText("TextSureToContinue", "")) != DialogResult.Yes)
                return false;
            if (template.TemplateType == TemplateType.LocalTemplate)
            {
                if (template.FileName != null && template.FileName.StartsWith("$"))
                {
                    var fileFullPath = string.Format(@"Templates\{0}.xml", template.FileName.TrimStart(new[] { '$' }));
                    if(File.Exists(fileFullPath))
                        File.Delete(fileFullPath);
                
                    XtraMessageBoxHelper.Information(GetText("MsgResetToBaseTemplateSucceed", "Reset To Base Template Succeed"));
                
                    return true;
                }
                return false;
            }
            return repBll.DeleteEntity(template) == ErrorCode.Successful;
        }

        /// <summary>
        /// The row handle is taken from the focused data row before the confirmation dialog runs.
        /// After a successful delete the row leaves the grid. For an embedded template the grid is
        /// then reloaded, so the entry appears again.
        /// </summary>
        private void btnDeleteTemplate1_Click(object sender, EventArgs e)
        {
            int dataIndex = dGVFixedTemplate1.GetFocusedDataSourceRowIndex();
            int rowIndex = dGVFixedTemplate1.GetRowHandle(dataIndex);

            var obj = dGVFixedTemplate1.GetFocusedRow();
            if (obj is RepTemplate)
            {
                var template = obj as RepTemplate;
                if (OnDeleteTemplate(template))
                {
                    dGVFixedTemplate1.DeleteRow(rowIndex);
                    if (template.TemplateType == TemplateType.LocalTemplate)
                    {
                        OnRefreshGridViewLeft();
                    }
                }
            }
        }
        /// <summary>
        /// Shows the card editor for a new entity; a null entity, as produced by a focused row of
        /// the wrong type, does nothing. On OK the card is persisted and appended to DQuickCards
        /// with the same updateRight mask used at load. The control is then rebound to an array
        /// snapshot.
        /// </summary>
        private void OnAddQuickCard(ZKTimeNet.Entities.Report.CardEntity ce)
        {
            if(ce == null)
                return;

            var form = new FormEditCardEntity() { Text = GetText("FormTextAddQuickCard", "Add Quick Card"), Entity = ce };
            if (form.ShowDialog() == DialogResult.OK && form.Entity != null)
            {
                ceBll.CreateEntity(form.Entity);
                DQuickCards.Add(form.Entity.ToQuickCard());
                DQuickCards[DQuickCards.Count - 1].LeftTopExIconVisiblity &= updateRight;
                ucReportCards1.BindSource = DQuickCards.ToArray();
            }
        }
        /// <summary>
        /// Builds a fixed card entity from the focused template through the overridable
        /// GetCardEntity.
        /// </summary>
        private void btnAddQuickCard1_Click(object sender, EventArgs e)
        {
            object o = dGVFixedTemplate1.GetFocusedRow();
            ZKTimeNet.Entities.Report.CardEntity ce = null;
            if (o is RepTemplate)
            {
                var temp = o as RepTemplate;
                ce = GetCardEntity(temp);   
            }
            OnAddQuickCard(ce);
        }

        /// <summary>
        /// Opens the dynamic report editor empty. A returned report with an id above 0 is updated
        /// and any other is created, then the right grid reloads.
        /// </summary>
        private void btnAddTemplate2_Click(object sender, EventArgs e)
        {
            FrmModifyReport frm = new FrmModifyReport();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.Report.id > 0)
                    repEntityBll.UpdateReport(frm.Report);
                else
                    repEntityBll.CreateReport(frm.Report);
                OnRefreshGridViewRight();
            }
        }

        /// <summary>
        /// Edits the focused row only when it is a table report; card reports in the same grid are
        /// ignored here.
        /// </summary>
        private void btnDesignTemplate2_Click(object sender, EventArgs e)
        {
            object o = dGVDynamicTemplate1.GetFocusedRow();
            if (o is TableReport)
            {
                FrmModifyReport frm = new FrmModifyReport();
                if (frm.ShowDialog(o as TableReport) == DialogResult.OK)
                {
                    if (frm.Report.id > 0)
                        repEntityBll.UpdateReport(frm.Report);
                    else
                        repEntityBll.CreateReport(frm.Report);
                    comDBSource2_SelectedValueChanged(null, null);
                }
            }
        }
        /// <summary>
        /// Deletes a table report after confirmation and returns true only when the store returns
        /// ErrorCode.Successful.
        /// </summary>
        private bool OnDeleteTemplate(TableReport tReport)
        {
            if (XtraMessageBoxHelper.ConfirmYesNo(GetText("TextSureToContinue", "")) != DialogResult.Yes)
                return false;
            return repEntityBll.DeleteReport(tReport) == ErrorCode.Successful;
        }
        /// <summary>
        /// Follows the fixed delete: the row handle is captured first, and the row leaves the grid
        /// only after a confirmed, successful delete.
        /// </summary>
        private void btnDeleteTemplate2_Click(object sender, EventArgs e)
        {
            int dataIndex = dGVDynamicTemplate1.GetFocusedDataSourceRowIndex();
            int rowIndex = dGVDynamicTemplate1.GetRowHandle(dataIndex);

            object o = dGVDynamicTemplate1.GetFocusedRow();
            if (o is TableReport && OnDeleteTemplate(o as TableReport))
            {
                dGVDynamicTemplate1.DeleteRow(rowIndex);
            }
        }
        /// <summary>
        /// Default fixed card: no title, the report picture pair, the current time for both dates,
        /// and date type -1, which makes ViewFixedTemplateReport keep the filter's own dates.
        /// Customized templates are found later by RTemplateId, while embedded ones have ID 0 and
        /// are found by their $ FileName.
        /// </summary>
        protected virtual ZKTimeNet.Entities.Report.CardEntity GetCardEntity(RepTemplate template)
        {
            return new ZKTimeNet.Entities.Report.CardEntity()
            {
                Title = "",
                NormalImgFile = "$ReportPic1",
                ActiveImgFile = "$ReportPic1_b",
                DataSourceType = template.DataSourceType,
                DateFrom = DateTime.Now,
                DateTo = DateTime.Now,
                DType = (DateType)(-1),
                FName = template.FileName,
                RTemplateId = template.ID,
                REntityId = 0,
                ID = 0,
                TemplateMode = TemplateMode.Fixed
            };
        }

        /// <summary>
        /// Card for a table report, keeping the report's date type and range and linking to it by
        /// REntityId. A Count report becomes Dynamic1 and any other becomes Dynamic2, which picks
        /// the viewer used later.
        /// </summary>
        protected virtual ZKTimeNet.Entities.Report.CardEntity GetCardEntity(TableReport report)
        {
            return new ZKTimeNet.Entities.Report.CardEntity()
            {
                Title = "",
                NormalImgFile = "$ReportPic1",
                ActiveImgFile = "$ReportPic1_b",
                DataSourceType = report.reportType,
                DateFrom = report.DateFrom,
                DateTo = report.DateTo,
                DType = report.DType,
                FName = string.Empty,
                RTemplateId = 0,
                REntityId = report.id,
                ID = 0,
                TemplateMode = report.DynamicType == DynamicType.Count ? TemplateMode.Dynamic1 : TemplateMode.Dynamic2
            };
        }

        /// <summary>
        /// Card for a card report, carrying the report name as title but no entity link. REntityId
        /// and RTemplateId are both 0 and the date type is -1.
        /// </summary>
        protected virtual ZKTimeNet.Entities.Report.CardEntity GetCardEntity(CardReport report)
        {
            return new ZKTimeNet.Entities.Report.CardEntity()
            {
                Title = report.reportName,
                NormalImgFile = "$ReportPic1",
                ActiveImgFile = "$ReportPic1_b",
                DataSourceType = report.DataSourceType,
                DateFrom = DateTime.Now,
                DateTo = DateTime.Now,
                DType = (DateType)(-1),
                FName = string.Empty,
                RTemplateId = 0,
                REntityId = 0,
                ID = 0,
                TemplateMode = report.DynamicType == DynamicType.Count ? TemplateMode.Dynamic1 : TemplateMode.Dynamic2
            };
        }

        /// <summary>
        /// Chooses the card builder by the focused row's runtime type, since the right grid mixes
        /// table and card reports.
        /// </summary>
        private void btnAddQuickCard2_Click(object sender, EventArgs e)
        {
            object o = dGVDynamicTemplate1.GetFocusedRow();
            ZKTimeNet.Entities.Report.CardEntity ce = null;
            if (o is TableReport)
            {
                var temp = o as TableReport;
                ce = GetCardEntity(temp);
            }
            else if (o is CardReport)
            {   
                var temp = o as CardReport;
                ce = GetCardEntity(temp);
            }
            OnAddQuickCard(ce);
        } 
        /// <summary>
        /// Edits an existing card and persists it. The list entry with the same entity ID is then
        /// refreshed and the control rebound.
        /// </summary>
        private void ucReportCards1_OnLeftTopClick(QuickCard entity)
        {
            if (entity != null && entity.CardModel is ZKTimeNet.Entities.Report.CardEntity)
            {
                var ce = entity.CardModel as ZKTimeNet.Entities.Report.CardEntity;
                var form = new FormEditCardEntity() { Text = GetText("FormTextEditQuickCard", "Edit Quick Card"), Entity = ce };
                if (form.ShowDialog() == DialogResult.OK && form.Entity != null)
                {
                    ceBll.UpdateEntity(form.Entity);
                    UpdateQuickCard(ce);
                    ucReportCards1.BindSource = DQuickCards.ToArray(); ;
                }
            }
        }

        /// <summary>
        /// Saves a designed layout after confirmation by writing the layout bytes and display name
        /// into the template. Embedded templates go to Templates\name.xml relative to the current
        /// working directory, creating the folder first if needed. Customized ones are updated in
        /// the store. A failure shows an error, and the left grid reloads either way once the user
        /// has confirmed.
        /// </summary>
        protected virtual void OnSaveTemplate(RepTemplate template, XtraReport report)
        {
            if (XtraMessageBoxHelper.ConfirmYesNo(GetText("MsgSaveReport", "Save Report?")) == DialogResult.Yes)
            {
                try
                {
                    using (Stream stream = new MemoryStream())
                    {
                        report.SaveLayoutToXml(stream);
                        template.Name = report.DisplayName;
                        template.Template = new byte[stream.Length];
                        stream.Seek(0, SeekOrigin.Begin);
                        stream.Read(template.Template, 0, template.Template.Length);

                        if (template.TemplateType == TemplateType.LocalTemplate)
                        {
                            if (!Directory.Exists(@"Templates\"))
                                Directory.CreateDirectory(@"Templates\");
                            File.WriteAllBytes(string.Format(@"Templates\{0}.xml", template.FileName.TrimStart(new[] { '$' })), template.Template);
                        }
                        else
                        	repBll.UpdateEntity(template);
                    }
                }
                catch(Exception ex)
                {
                    XtraMessageBoxHelper.Error("OnSaveTemplate " + ex.Message);
                }
                OnRefreshGridViewLeft();
            }
        }

        /// <summary>
        /// Shows the designer modally and returns whether the user changed the report.
        /// </summary>
        protected virtual bool OnDesignReport(XtraReport report)
        {
            XRDesignFormEx rptDesignerForm = new XRDesignFormEx();
            rptDesignerForm.OpenReport(report);
            rptDesignerForm.ShowDialog();
            return rptDesignerForm.ReportChanged;
        }

        /// <summary>
        /// Loads the stored layout and binds it to the design schema of the template's source, with
        /// Tables[1] as data member. The result is saved only when the designer reports a change.
        /// </summary>
        protected virtual void OnDesignTemplate(RepTemplate template)
        {
            XtraReport report = new XtraReport();
            report.LoadLayoutFromXml(new MemoryStream(template.Template));
            var ds = GetDataSchema(template.DataSourceType);
            report.DataSource = ds;
            report.DataMember = ds.Tables[1].TableName;
            report.DisplayName = template.Name;

            //  design it 
            if (OnDesignReport(report))
            {
                //  save template
                OnSaveTemplate(template, report);
            }
        }
        /// <summary>
        /// Resolves the template behind a fixed card and opens it in the designer; dynamic cards
        /// are ignored. A customized template is looked up by ID in the left grid, then in the
        /// store. An embedded one is looked up by FileName in the grid, or else rebuilt from the
        /// resource named by FName without its $. A card with neither a positive ID nor a $ name
        /// does nothing.
        /// </summary>
        protected virtual void OnDesignCard(ZKTimeNet.Entities.Report.CardEntity card)
        {
            if (card.TemplateMode == TemplateMode.Fixed)
            {
                var collection = dGCFixedTemplates.DataSource as List<RepTemplate>;
                RepTemplate template = null;
                if (card.RTemplateId > 0)
                {
                    template = collection.Find(l => l.TemplateType == TemplateType.Customize && l.ID == card.RTemplateId);
                    if (template == null)
                        template = repBll.GetEntity(card.RTemplateId);
                }
                else if (card.FName != null && card.FName.StartsWith("$"))
                {
                    template = collection.Find(l => l.TemplateType == TemplateType.LocalTemplate && l.FileName == card.FName);
                    if (template == null)
                    {
                        var rname = card.FName.TrimStart(new char[] { '$' });
                        template = new RepTemplate() { ID = 0, Name = GetText(rname, rname), Template = ResourceExtend.GetTemplate(rname), DataSourceType = card.DataSourceType, TemplateType = TemplateType.LocalTemplate, FileName = card.FName };
                    }
                }

                if (template != null)
                {
                    OnDesignTemplate(template);
                }
            }
        }

        /// <summary>
        /// Overridable handler for the card's extra top-left icon; the base opens fixed cards for
        /// design.
        /// </summary>
        protected virtual void OnLeftTopEx(QuickCard qCard)
        {
            if (qCard != null && qCard.CardModel is ZKTimeNet.Entities.Report.CardEntity)
            {
                var card = qCard.CardModel as ZKTimeNet.Entities.Report.CardEntity;
                OnDesignCard(card);
            }
        }

        private void ucReportCards1_OnLeftTopExClick(QuickCard entity)
        {
            OnLeftTopEx(entity);
        }
        
        /// <summary>
        /// Deletes the card from the store and from DQuickCards at once, then rebinds. This method
        /// asks for no confirmation.
        /// </summary>
        private void ucReportCards1_OnRightTopClick(QuickCard entity)
        {
            if (entity != null && entity.CardModel is ZKTimeNet.Entities.Report.CardEntity)
            {
                var ce = entity.CardModel as ZKTimeNet.Entities.Report.CardEntity;
                ceBll.DeleteEntity(ce);

                DQuickCards.Remove(entity);
                ucReportCards1.BindSource = DQuickCards.ToArray();                    
            }
        }

        /// <summary>
        /// Copies the title edited on the card back into its entity, persists it and refreshes the
        /// matching list entry.
        /// </summary>
        private void ucReportCards1_OnUpdate(QuickCard entity)
        {
            if (entity != null && entity.CardModel is ZKTimeNet.Entities.Report.CardEntity)
            {
                var ce = entity.CardModel as ZKTimeNet.Entities.Report.CardEntity;
                ce.Title = entity.Title;
                ceBll.UpdateEntity(ce);
                UpdateQuickCard(ce);

                ucReportCards1.BindSource = DQuickCards.ToArray(); 
            }
        }

        /// <summary>
        /// Builds a report for a clicked card. Without view right nothing happens, and a null
        /// filter shows the no-data message. The card's TemplateMode picks the fixed viewer or one
        /// of the two dynamic viewers, which the base leaves empty.
        /// </summary>
        private void ucReportCards1_ViewReport(QuickCard entity)
        {
            if (!viewRight) return;
            if (entity != null && entity.CardModel is ZKTimeNet.Entities.Report.CardEntity)
            {
                BaseFilterClass filter = ucReportFilter.GetFilter();
                if (filter == null)
                {
                    XtraMessageBoxHelper.Error(GetText("PromptNoData", ""));
                    return;
                }

                var card = entity.CardModel as ZKTimeNet.Entities.Report.CardEntity;
                switch (card.TemplateMode)
                {
                    case TemplateMode.Fixed:
                        ViewFixedTemplateReport(card, filter);
                        break;
                    case TemplateMode.Dynamic1:
                        ViewDynamicTemplate1(card, filter);
                        break;
                    case TemplateMode.Dynamic2:
                        ViewDynamicTemplate2(card, filter);
                        break;
                }
            }
        }

        /// <summary>
        /// Finds the list entry whose CardModel is a card entity with the same ID. It copies every
        /// display property from a freshly built QuickCard onto that entry, so the same instance
        /// stays in the list. The extra top-left icon is masked by updateRight as in LoadQuickCard,
        /// and with no match nothing changes.
        /// </summary>
        private void UpdateQuickCard(ZKTimeNet.Entities.Report.CardEntity entity)
        {
            var entCard = DQuickCards.Find(item => item != null && item.CardModel is ZKTimeNet.Entities.Report.CardEntity? ( item.CardModel as ZKTimeNet.Entities.Report.CardEntity).ID  == entity.ID : false);
            if (entCard != null)
            {
                var newCard = entity.ToQuickCard();
                entCard.ActiveImage = newCard.ActiveImage;
                entCard.CardModel = newCard.CardModel;
                entCard.LeftTopActiveImage = newCard.LeftTopActiveImage;
                entCard.LeftTopExActiveImage = newCard.LeftTopExActiveImage;
                entCard.LeftTopExIconToolTip = newCard.LeftTopExIconToolTip;
                entCard.LeftTopExIconVisiblity = newCard.LeftTopExIconVisiblity && updateRight;
                entCard.LeftTopExNormalImage = newCard.LeftTopExNormalImage;
                entCard.LeftTopIconToolTip = newCard.LeftTopIconToolTip;
                entCard.LeftTopIconVisiblity = newCard.LeftTopIconVisiblity;
                entCard.LeftTopNormalImage = newCard.LeftTopNormalImage;
                entCard.NormalImage = newCard.NormalImage;
                entCard.RightTopActiveImage = newCard.RightTopActiveImage;
                entCard.RightTopIconToolTip = newCard.RightTopIconToolTip;
                entCard.RightTopIconVisiblity = newCard.RightTopIconVisiblity;
                entCard.RightTopNormalImage = newCard.RightTopNormalImage;
                entCard.Title = newCard.Title;
            }
        }
        #endregion

        #region Image ToolTip
        /// <summary>
        /// Hover and leave handlers toggle a border on the icon buttons. They act on the sender, so
        /// InitializeComponent attaches the same handlers to the matching buttons of both panels.
        /// </summary>
        private void btnAddTemplate1_MouseHover(object sender, EventArgs e)
        {
            ((PictureEdit)sender).BorderStyle = BorderStyles.Simple;
        }

        private void btnAddTemplate1_MouseLeave(object sender, EventArgs e)
        {
            ((PictureEdit)sender).BorderStyle = BorderStyles.NoBorder;
        }

        private void btnDesignTemplate1_MouseHover(object sender, EventArgs e)
        {
            ((PictureEdit)sender).BorderStyle = BorderStyles.Simple;
        }

        private void btnDesignTemplate1_MouseLeave(object sender, EventArgs e)
        {
            ((PictureEdit)sender).BorderStyle = BorderStyles.NoBorder;
        }

        private void btnDeleteTemplate1_MouseHover(object sender, EventArgs e)
        {
            ((PictureEdit)sender).BorderStyle = BorderStyles.Simple;
        }

        private void btnDeleteTemplate1_MouseLeave(object sender, EventArgs e)
        {
            ((PictureEdit)sender).BorderStyle = BorderStyles.NoBorder;
        }

        private void btnAddQuickCard1_MouseHover(object sender, EventArgs e)
        {
            ((PictureEdit)sender).BorderStyle = BorderStyles.Simple;
        }

        private void btnAddQuickCard1_MouseLeave(object sender, EventArgs e)
        {
            ((PictureEdit)sender).BorderStyle = BorderStyles.NoBorder;
        }
        #endregion

        #region Export
        /// <summary>
        /// Hooks the preview's four Excel export commands for a rendered report and hides its
        /// RunScript and ScaleFactor commands. One SaveFileDialog is shared by all four handlers,
        /// each setting its own extension and filter before use. Every handler passes true to
        /// e.Action when it finishes, even after a cancelled dialog, and false only when an
        /// exception is thrown.
        /// </summary>
        protected virtual void BindExportEvent(ReportManager.ReportPrintToolEx viewer)
        {
            var report = viewer.Report as XtraReport;
            if(report == null)
                return;
            SaveFileDialog sfd = new SaveFileDialog() { AddExtension = true, OverwritePrompt = true };
            viewer.PreviewForm.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.RunScript, CommandVisibility.None);
            viewer.PreviewForm.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.ScaleFactor, CommandVisibility.None);

            // XLS export writes the raw data table, Tables[1], through ExportBase rather than the
            // rendered layout, using the open password from the options form. On failure it shows
            // the message returned in Item2.
            viewer.OnExportXlsItemClick += (sender, e) =>
            {
                try
                {
                    var frm = new FormExportOptionXls(report.ExportOptions.Xls);
					frm.Translate += kk => GetText(kk, "");
				    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        sfd.DefaultExt = ".xls";
                        sfd.Filter = "xls|*.xls";
                        sfd.FileName = string.Format("{0}.{1}", report.DisplayName, sfd.DefaultExt);
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            var exportRet = ExportBase.ExportExcelXls(((DataSet)report.DataSource).Tables[1], sfd.FileName, null, frm.OpenPassword);
                            if (exportRet.Item1 && File.Exists(sfd.FileName))
                            {
                                if (XtraMessageBoxHelper.ConfirmYesNo(GetText("MsgFileSavedOpenOrNot", "File saved ,open or not?")) == DialogResult.Yes)
                                    Process.Start(sfd.FileName);
                            }
                            else
                                XtraMessageBoxHelper.Error(exportRet.Item2);
                        }
                    }
                    if (e.Action != null)
                        e.Action(true);
                }
                catch (Exception)
                {
                    if (e.Action != null)
                        e.Action(false);
                }
            };

            // XLSX export renders the report into memory, reloads it as a Spire.Xls workbook,
            // protects it with the open password when one is given, then saves it to the chosen
            // file.
            viewer.OnExportXlsxItemClick += (sender, e) =>
            {
                try
                {
                    var frm = new FormExportOptionXlsx(report.ExportOptions.Xlsx);
					frm.Translate += kk => GetText(kk, "");
				    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        sfd.DefaultExt = ".xlsx";
                        sfd.Filter = "xlsx|*.xlsx";
                        sfd.FileName = string.Format("{0}.{1}", report.DisplayName, sfd.DefaultExt);
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            MemoryStream ms = new MemoryStream();
                            report.ExportToXlsx(ms, frm.ExportOptions);
                            // Rewinds the stream after the export so LoadFromStream reads from the
                            // start.
                            ms.Position = 0;
                            using (Workbook workbook = new Workbook())
                            {
                                workbook.LoadFromStream(ms);
                                if (!string.IsNullOrWhiteSpace(frm.OpenPassword))
                                    workbook.Protect(frm.OpenPassword);
                                workbook.SaveToFile(sfd.FileName);
                            }                            
                            if (File.Exists(sfd.FileName) && XtraMessageBoxHelper.ConfirmYesNo(GetText("MsgFileSavedOpenOrNot", "File saved ,open or not?")) == DialogResult.Yes)
                                Process.Start(sfd.FileName);
                        }
                    }
                    if (e.Action != null)
                        e.Action(true);
                }
                catch
                {
                    if (e.Action != null)
                        e.Action(false);
                }
            };

            // Same steps as the XLS export, then opens a mailto link with the report name as
            // subject and the saved path as the attach parameter.
            viewer.OnExportXlsToMailItemClick += (sender, e) =>
            {
                try
                {
                    var frm = new FormExportOptionXls(report.ExportOptions.Xls);
					frm.Translate += kk => GetText(kk, "");
				    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        sfd.DefaultExt = ".xls";
                        sfd.Filter = "xls|*.xls";
                        sfd.FileName = string.Format("{0}.{1}", report.DisplayName, sfd.DefaultExt);
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            var exportRet = ExportBase.ExportExcelXls(((DataSet)report.DataSource).Tables[1], sfd.FileName,null, frm.OpenPassword);
                            if (exportRet.Item1 && File.Exists(sfd.FileName))
                            {
                                Process.Start(string.Format("mailto:{0}?subject={1}&attach='{2}'", "sample@sample.com", report.DisplayName, sfd.FileName));
                            }
                            else
                                XtraMessageBoxHelper.Error(exportRet.Item2);
                        }
                    }
                    if (e.Action != null)
                        e.Action(true);
                }
                catch (Exception)
                {
                    if (e.Action != null)
                        e.Action(false);
                }
            };

            // Same steps as the XLSX export, followed by the same mailto link.
            viewer.OnExportXlsxToMailItemClick += (sender, e) =>
            {
                try
                {
                    var frm = new FormExportOptionXlsx(report.ExportOptions.Xlsx);
					frm.Translate += kk => GetText(kk, "");
					if (frm.ShowDialog() == DialogResult.OK)
                    {
                        sfd.DefaultExt = ".xlsx";
                        sfd.Filter = "xlsx|*.xlsx";
                        sfd.FileName = string.Format("{0}.{1}", report.DisplayName, sfd.DefaultExt);
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            MemoryStream ms = new MemoryStream();
                            report.ExportToXlsx(ms, frm.ExportOptions);
                            ms.Position = 0;
                            using (Workbook workbook = new Workbook())
                            {
                                workbook.LoadFromStream(ms);
                                if (!string.IsNullOrWhiteSpace(frm.OpenPassword))
                                    workbook.Protect(frm.OpenPassword);
                                workbook.SaveToFile(sfd.FileName);                                
                            }

                            Process.Start(string.Format("mailto:{0}?subject={1}&attach='{2}'", "sample@sample.com", report.DisplayName, sfd.FileName));
                        }
                    }
                    if (e.Action != null)
                        e.Action(true);
                }
                catch
                {
                    if (e.Action != null)
                        e.Action(false);
                }
            };
        }
        #endregion

        #region Helper 

        /// <summary>
        /// Finds a fixed card's template with the same lookup as OnDesignCard. Returns null when
        /// the card has neither a positive RTemplateId nor a $ file name, or when the store holds
        /// no such ID.
        /// </summary>
        protected RepTemplate GetReportTemplate(ZKTimeNet.Entities.Report.CardEntity card)
        {
            RepTemplate template = null;
            var collection = dGCFixedTemplates.DataSource as List<RepTemplate>;
            if (card.RTemplateId > 0)
            {
                template = collection.Find(l => l.TemplateType == TemplateType.Customize && l.ID == card.RTemplateId);
                if (template == null)
                    template = repBll.GetEntity(card.RTemplateId);
            }
            else if (card.FName != null && card.FName.StartsWith("$"))
            {
                template = collection.Find(l => l.TemplateType == TemplateType.LocalTemplate && l.FileName == card.FName);
                if (template == null)
                {
                    var rname = card.FName.TrimStart(new char[] { '$' });
                    template = new RepTemplate() { ID = 0, Name = GetText(rname, rname), Template = ResourceExtend.GetTemplate(rname), DataSourceType = card.DataSourceType, TemplateType = TemplateType.LocalTemplate, FileName = card.FName };
                }
            }
            return template;
        }
        
        /// <summary>
        /// Finds the table report for a card, first among the Count-type table reports in the right
        /// grid, then in the store, where its field list is loaded as well. Returns null when
        /// REntityId is not positive or nothing is found.
        /// </summary>
        protected TableReport GetTableReportStyle(ZKTimeNet.Entities.Report.CardEntity card)
        {
            TableReport treport = null;
            var collection = dGCDynamicTemplates.DataSource as List<BaseReport>;
            if (card.REntityId > 0)
            {
                treport = collection.Find(l => l.DynamicType == DynamicType.Count && l is TableReport && (l as TableReport).id == card.REntityId) as TableReport;

                if (treport == null)
                {
                    treport = repEntityBll.GetReportByID(card.REntityId);
                    if (treport != null)
                        treport.reportFieldList = repFieldsBll.GetFieldsByReportId(treport.id);
                }
            }
            return treport;
        }
        /// <summary>
        /// Builds and previews a fixed report while driving the progress bar. With the default
        /// maximum of 10,000,000 the position goes to 500,000 after the template lookup, 1,000,000
        /// after the layout loads, 1,500,000 once the dates are set and 9,000,000 before rendering.
        /// Each failure path fills the bar, hides it and shows a message.
        /// </summary>
        protected virtual void ViewFixedTemplateReport(ZKTimeNet.Entities.Report.CardEntity card, BaseFilterClass filter)
        {

            ProgressVisible = true;
            SetProgressMax();

            RepTemplate template = null;
            template = GetReportTemplate(card);
            SetProgressPosition((int)(ProgressMaximumValue * 0.05));

            if (template != null)
            {
                XtraReport report = new XtraReport();
                try
                {
                    // A layout that cannot be parsed ends the run with the load-failed message.
                    report.LoadLayoutFromXml(new MemoryStream(template.Template));
                }
                catch
                {
                    SetProgressPosition(ProgressMaximumValue);
                    ProgressVisible = false;
                    XtraMessageBoxHelper.Error(GetText("MsgReportTemplateLoadFailed", "Report template can not be load"));
                    return;
                }

                SetProgressPosition((int)(ProgressMaximumValue * 0.10));

                // set query date filter
                filter.DateFrom = (int)card.DType == -1 ? filter.DateFrom : card.From;
                // Date type -1 keeps the filter's dates, while any other type replaces them with
                // the card's From and To. The filter object itself is modified.
                filter.DateTo = (int)card.DType == -1 ? filter.DateTo : card.To;
                // Title and range go into the special-values row before GetDataSource copies it
                // into the DataSet.
                SetSpecialData(card.Title, filter.DateFrom, filter.DateTo);

                SetProgressPosition((int)(ProgressMaximumValue * 0.15));

                DataSet ds = null;

                try
                {
                    // The 0.15 and 0.85 fractions give GetDataSource the slice of the progress
                    // range it may advance through.
                    ds = GetDataSource(template.DataSourceType, filter, 0.15, 0.85);
                }
                catch (Exception ex)
                {
                    SetProgressPosition(ProgressMaximumValue);
                    ProgressVisible = false;

                    XtraMessageBoxHelper.Error(ex.Message);
                    return;
                }

                // The data must arrive as a second table with rows; table 0 holds only the special
                // values.
                if (ds == null || ds.Tables.Count < 2 || ds.Tables[1].Rows.Count == 0)
                {
                    SetProgressPosition(ProgressMaximumValue);
                    ProgressVisible = false;

                    XtraMessageBoxHelper.Error(GetText("PromptNoData", ""));
                    return;
                }

                report.DataSource = ds;
                report.DataMember = ds.Tables[1].TableName;
                report.DisplayName = template.Name;

                SetProgressPosition((int)(ProgressMaximumValue * 0.90));

                // Export handlers are attached before the document is created and shown.
                ReportPrintToolEx printTool = new ReportPrintToolEx(report);
                BindExportEvent(printTool);
                report.CreateDocument(true);
                // reach 100%
                SetProgressPosition(progressBarReport.Properties.Maximum);
                ProgressVisible = false;

                try
                {
                    printTool.ShowPreview();
                }
                catch (Exception ex)
                {
                    XtraMessageBoxHelper.Error(ex.Message);
                }
            }
            else
            {
                SetProgressPosition(ProgressMaximumValue);
                ProgressVisible = false;
                XtraMessageBoxHelper.Error(GetText("MsgReportTemplateLost", "Can not find report template"));
                return;
            }
        }

        /// <summary>
        /// Both dynamic viewers are empty in the base; subclasses implement them.
        /// </summary>
        protected virtual void ViewDynamicTemplate1(ZKTimeNet.Entities.Report.CardEntity card, BaseFilterClass filter)
        {

        }

        protected virtual void ViewDynamicTemplate2(ZKTimeNet.Entities.Report.CardEntity card, BaseFilterClass filter)
        {

        }
        #endregion


        #region ProgressBar
        /// <summary>
        /// Progress helpers used by ViewFixedTemplateReport and subclass data loaders. Each
        /// position change calls Refresh, so the bar repaints at once while report work runs on the
        /// UI thread.
        /// </summary>
        protected bool ProgressVisible
        {
            get { return progressBarReport.Visible; }
            set { progressBarReport.Visible = value; }
        }

        protected int ProgressMaximumValue
        {
            get { return progressBarReport.Properties.Maximum; }
        }

        protected int ProgressStepValue
        {
            get { return progressBarReport.Properties.Step; }
            set
            {
                progressBarReport.Properties.Step = value;
            }
        }

        /// <summary>
        /// Sets the maximum, 10,000,000 unless another value is given, and resets the position to
        /// 0. Call it before the first SetProgressPosition of each run.
        /// </summary>
        protected void SetProgressMax(int max = 10000000)
        {
            progressBarReport.Properties.Maximum = max;
            progressBarReport.Position = 0;
            progressBarReport.Refresh();
        }

        protected void SetProgressPosition(int position)
        {
            progressBarReport.Position = position;
            progressBarReport.Refresh();
        }

        /// <summary>
        /// Advances the bar by val, 1 by default, and repaints it.
        /// </summary>
        protected void ProgressIncrement(int val = 1)
        {
            progressBarReport.Increment(val);
            progressBarReport.Refresh();
        }
        #endregion

        private void btnImportTemplate1_MouseHover(object sender, EventArgs e)
        {
            ((PictureEdit)sender).BorderStyle = BorderStyles.Simple;
        }

        private void btnImportTemplate1_MouseLeave(object sender, EventArgs e)
        {
            ((PictureEdit)sender).BorderStyle = BorderStyles.NoBorder;
        }

        private void btnExportTemplate1_MouseHover(object sender, EventArgs e)
        {
            ((PictureEdit)sender).BorderStyle = BorderStyles.Simple;
        }

        private void btnExportTemplate1_MouseLeave(object sender, EventArgs e)
        {
            ((PictureEdit)sender).BorderStyle = BorderStyles.NoBorder;
        }

        /// <summary>
        /// The dialog instances are fields reused across clicks, so their settings persist between
        /// uses.
        /// </summary>
        OpenFileDialog ofd_import = new OpenFileDialog();
        SaveFileDialog sfd_export = new SaveFileDialog();
        /// <summary>
        /// Imports one or more XML files as customized templates of the selected left source. Each
        /// file is parsed only to check that it is well-formed XML, and a failing file shows its
        /// path and error while the loop goes on. The name is the file name without its last
        /// extension, so Monthly.v2.xml becomes Monthly.v2. The grid reloads once after all files.
        /// </summary>
        private void btnImportTemplate1_Click(object sender, EventArgs e)
        {
            ofd_import.CheckFileExists = true;
            ofd_import.Multiselect = true;
            ofd_import.Filter = "*.xml|*.xml";
            if (ofd_import.ShowDialog() == DialogResult.OK)
            {
                if (ofd_import.FileNames.Length > 0)
                {
                    foreach (string fName in ofd_import.FileNames)
                    {
                        try
                        {
                            byte[] template = File.ReadAllBytes(fName);
                            XmlDocument doc = new XmlDocument();
                            // A null XmlResolver keeps the document from resolving external
                            // resources while it loads.
                            doc.XmlResolver = null;
                            doc.Load(new MemoryStream(template)); //valid the template
                            var rds = GetDataSourceType1();
                            var baseName = new FileInfo(fName).Name;
                            RepTemplate rTemplate = new RepTemplate { TemplateType = TemplateType.Customize, DataSourceType = rds, Name = baseName.Remove(baseName.LastIndexOf('.')), Template = template };
                            repBll.CreateEntity(rTemplate);
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBoxHelper.Error(string.Format("{0}\r\n{1}",fName,ex.Message));
                        }
                    }
                    OnRefreshGridViewLeft();
                }
            }
        }

        /// <summary>
        /// Writes the focused template's stored layout bytes unchanged to the chosen file, named
        /// after the template by default.
        /// </summary>
        private void btnExportTemplate1_Click(object sender, EventArgs e)
        {
            object o = dGVFixedTemplate1.GetFocusedRow();
            if (o is RepTemplate)
            {
                var template = o as RepTemplate;
                if (template != null)
                {
                    sfd_export.OverwritePrompt = true;
                    sfd_export.Filter = "*.xml|*.xml";
                    sfd_export.FileName = template.Name+ ".xml";
                    sfd_export.AddExtension = true;
                    if (sfd_export.ShowDialog() == DialogResult.OK)
                    {
                        File.WriteAllBytes(sfd_export.FileName, template.Template);
                    }
                }
            }
        }
    }
}
