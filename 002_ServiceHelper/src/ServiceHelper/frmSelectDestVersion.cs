/*
 * Shows a modal list of candidate update versions and returns the user's chosen target version.
 * ShowDialog(list, order) first marks versions that fall inside ranges declared by level-2
 * entries, then adds one UCVersionInfo control per version to the scroll panel. The OK handler
 * picks the highest checked version and number into SelectedVersion and SelectedNum, and may show
 * a reminder dialog before closing with DialogResult.Yes. Cancel closes with No. Every close
 * stores a next-check date under the CheckTime key in the application config file, based on the
 * combo box choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Configuration;

namespace ServiceHelper
{
    public partial class frmSelectDestVersion : FrmBase
    {
        /// <summary>
        /// Section name passed to RefreshSection, so the next ConfigurationManager read reloads the
        /// values just saved.
        /// </summary>
        private static string AppSettingsString = "appSettings";
        public string SelectedVersion { get { return selectedVersion; } set { selectedVersion = value; } }
        public string SelectedNum { get { return selectedNum; } set { selectedNum = value; } }
        /// <summary>
        /// Passed through to every UCVersionInfo and to frmRemind. Empty when the caller passes
        /// null.
        /// </summary>
        private string order = "";
        /// <summary>
        /// These defaults are restored at the start of every OK click, and any checked version is
        /// compared against them.
        /// </summary>
        private string selectedVersion = "0.0.0.0";
        private string selectedNum = "0";
        private List<VersionInfo> selectionList = new List<VersionInfo>();
        public frmSelectDestVersion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new overload that prepares the controls and then calls the base parameterless
        /// ShowDialog. The items of the caller's list get their DisabledVersion flags set in place.
        /// </summary>
        public DialogResult ShowDialog(List<VersionInfo> list, string _order)
        {
            order = _order ?? "";
            list = list ?? new List<VersionInfo>();
            selectionList = list;
            // Each level-2 entry applies its From/To range to the whole list, which can include
            // the entry itself.
            selectionList.ForEach(item =>
                {
                    if (item.UpdateInfo.VersionLevel == 2)
                    {
                        DisableVersion(selectionList, item.UpdateInfo.FromVersion, item.UpdateInfo.ToVersion,
                            item.UpdateInfo.FromNum, item.UpdateInfo.ToNum);
                    }
                });
            // Reverse order because controls docked to the top stack with the last-added one at
            // the top, so the first list item ends up first on screen.
            for (int i = selectionList.Count - 1; i >= 0; i--)
            {
                var infoItem = selectionList[i];
                var vc = new UCVersionInfo(false);
                xtraScrollContent.Controls.Add(vc);
                vc.Dock = DockStyle.Top;
                vc.SetVersionInfo(infoItem, order);
                vc.Name = vc + "_" + i;
            }
            return base.ShowDialog();

        }

        private void DisableVersion(List<VersionInfo> vers, String verFrom, String verTo, int numFrom, int numTo)
        {
            if (vers == null || vers.Count == 0 || verFrom.IsNewVersion(verTo))
            {
                return;
            }
            vers.ForEach(item =>
                {
                    // Exact string equality, unlike the EqualVersion check used for the upper
                    // bound.
                    if (item.UpdateInfo.CurrentVersion.Equals(verFrom))
                    {
                        if (item.UpdateInfo.CurrentNum >= numFrom &&
                            (verTo.IsNewVersion(item.UpdateInfo.CurrentVersion) ||
                                (verTo.EqualVersion(item.UpdateInfo.CurrentVersion) && item.UpdateInfo.CurrentNum < numTo)
                            )
                           )
                        {
                            item.DisabledVersion = true;
                        }
                    }
                    else
                    {
                        //如果此版本在区间内
                        if (item.UpdateInfo.CurrentVersion.IsNewVersion(verFrom))
                        {
                            if (verTo.IsNewVersion(item.UpdateInfo.CurrentVersion) ||
                                (verTo.EqualVersion(item.UpdateInfo.CurrentVersion) && item.UpdateInfo.CurrentNum < numTo)
                            )
                            {
                                item.DisabledVersion = true;
                            }
                        }
                    }
                });
        }

        /// <summary>
        /// Selecting index 0 after LoadText ensures the closing handler always finds a combo
        /// selection.
        /// </summary>
        private void frmSelectDestVersion_Load(object sender, EventArgs e)
        {
            FormCaption = crm.GetString(Name, "Update List");
            LoadText();
            cmbSelect.SelectedIndex = 0;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            var hasItemChecked = false;
            // The reset matters because OK can be clicked again after the reminder dialog is
            // dismissed.
            this.selectedVersion = "0.0.0.0";
            this.selectedNum = "0";
            foreach (var item in xtraScrollContent.Controls)
            {
                if (item is UCVersionInfo && ((item as UCVersionInfo).Checked))
                {
                    hasItemChecked = true;
                    if ((item as UCVersionInfo).CurrentVersionInfo.UpdateInfo.CurrentVersion.IsNewVersion(this.selectedVersion))
                    {
                        this.selectedVersion = (item as UCVersionInfo).CurrentVersionInfo.UpdateInfo.CurrentVersion;
                        this.selectedNum = (item as UCVersionInfo).CurrentVersionInfo.UpdateInfo.CurrentNum.ToString();
                    }
                    else if ((item as UCVersionInfo).CurrentVersionInfo.UpdateInfo.CurrentVersion.Equals(this.selectedVersion)
                             && (item as UCVersionInfo).CurrentVersionInfo.UpdateInfo.CurrentNum > this.selectedNum.ToInt())
                    {
                        this.selectedNum = (item as UCVersionInfo).CurrentVersionInfo.UpdateInfo.CurrentNum.ToString();
                    }
                }
            }
            // With nothing checked, the dialog stays open after the message.
            if (!hasItemChecked)
            {
                MessageBox.Show(crm.GetString("PleaseSelectAVersionToUpdate", "Please Select A Version To Update."));
                return;
            }
            //获取提醒
            var listRemindInfo = new List<VersionInfo>();
            // Reminders are gathered from every listed version up to and including the selection,
            // whether or not it is checked: versions below the selection, plus the same version
            // string with a number no greater than the selected one.
            foreach (var item in xtraScrollContent.Controls)
            {
                if (item is UCVersionInfo)
                {
                    if (this.selectedVersion.IsNewVersion((item as UCVersionInfo).CurrentVersionInfo.UpdateInfo.CurrentVersion))
                    {
                        if ((item as UCVersionInfo).CurrentVersionInfo.UpdateInfo.RemindStrings.Count > 0)
                        {
                            // A version is included only if at least one of its reminder texts is
                            // non-blank.
                            if ((item as UCVersionInfo).CurrentVersionInfo.UpdateInfo.RemindStrings.Values.ToList().FindAll(oo =>
                                                                                                                     oo != null &&
                                                                                                                     oo is string &&
                                                                                                                     !string.IsNullOrWhiteSpace(oo.ToString())).Count > 0)
                            {
                                listRemindInfo.Add((item as UCVersionInfo).CurrentVersionInfo);
                            }
                        }

                    }
                    else if ((item as UCVersionInfo).CurrentVersionInfo.UpdateInfo.CurrentVersion.Equals(this.selectedVersion) &&
                             (item as UCVersionInfo).CurrentVersionInfo.UpdateInfo.CurrentNum <= this.SelectedNum.ToInt() && (item as UCVersionInfo).CurrentVersionInfo.UpdateInfo.RemindStrings.Count > 0)
                    {
                        if ((item as UCVersionInfo).CurrentVersionInfo.UpdateInfo.RemindStrings.Values.ToList().FindAll(oo =>
                                                                                                                     oo != null &&
                                                                                                                     oo is string &&
                                                                                                                     !string.IsNullOrWhiteSpace(oo.ToString())).Count > 0)
                        {
                            listRemindInfo.Add((item as UCVersionInfo).CurrentVersionInfo);
                        }
                    }
                }
            }
            var frmRemind = new frmRemind();
            frmRemind.TopMost = true;
            // The reminder dialog appears only when there is something to show. Any result other
            // than OK keeps this dialog open.
            if (listRemindInfo.Count > 0 && frmRemind.ShowDialog(listRemindInfo, order) != DialogResult.OK)
            {
                return;
            }
            // Setting DialogResult closes the modal dialog and makes ShowDialog return Yes.
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Removing and then adding the key replaces its value in the executable's config file.
        /// Saving in Modified mode writes only changed settings.
        /// </summary>
        public static void SetConfigurations(String key, String value)
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            configuration.AppSettings.Settings.Remove(key);
            configuration.AppSettings.Settings.Add(key, value);
            configuration.Save(ConfigurationSaveMode.Modified);

            //强行刷新
            ConfigurationManager.RefreshSection(AppSettingsString);

        }

        /// <summary>
        /// Runs on every close, including after Yes or No. Combo index 0 stores today's date, 1
        /// stores seven days ahead, 2 stores thirty days ahead, and 3 stores DateTime.MaxValue,
        /// written as 9999-12-31. A matching combo branch runs after the checkbox branch and
        /// overwrites its value.
        /// </summary>
        private void frmSelectDestVersion_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (chk7DaysWithoutCheck.Checked)
            {
                SetConfigurations("CheckTime", DateTime.Now.ToString("yyyy-MM-dd"));
            }
            if (cmbSelect.SelectedItem == cmbSelect.Properties.Items[0])
            {
                SetConfigurations("CheckTime", DateTime.Now.ToString("yyyy-MM-dd"));
            }
            else if (cmbSelect.SelectedItem == cmbSelect.Properties.Items[1])
            {
                SetConfigurations("CheckTime", DateTime.Now.AddDays(7).ToString("yyyy-MM-dd"));
            }
            else if (cmbSelect.SelectedItem == cmbSelect.Properties.Items[2])
            {
                SetConfigurations("CheckTime", DateTime.Now.AddDays(30).ToString("yyyy-MM-dd"));
            }
            else if (cmbSelect.SelectedItem == cmbSelect.Properties.Items[3])
            {
                SetConfigurations("CheckTime", DateTime.MaxValue.ToString("yyyy-MM-dd"));
            }
        }

        /// <summary>
        /// Replaces the four combo texts with localized strings, then restores the displayed text
        /// for the previous index. During Load the index is still -1, so nothing is restored until
        /// Load selects index 0.
        /// </summary>
        public void LoadText()
        {
            var tempIndex = cmbSelect.SelectedIndex;
            cmbSelect.Properties.Items[0] = crm.GetString("alwaysRemind", "");
            cmbSelect.Properties.Items[1] = crm.GetString("remindWeek", "");
            cmbSelect.Properties.Items[2] = crm.GetString("remindMonth", "");
            cmbSelect.Properties.Items[3] = crm.GetString("remindNever", "");
            if (tempIndex >= 0)
            {
                cmbSelect.Text = cmbSelect.Properties.Items[tempIndex].ToString();
            }
        }
    }
}
