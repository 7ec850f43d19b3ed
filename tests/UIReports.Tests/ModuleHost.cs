// Hosts the payroll report module as the example does (a window, the module filling it, the
// signed-in user set first) over a data folder the test writes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using ReportManager;
using UI.Reports;
using Xunit;
using ZKTimeNet.BLL.System;
using ZKTimeNet.UI.PayAlgorithm.Algorithm;

// The test classes share the data folder and the current directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UIReports.Tests
{
    internal static class ModuleHost
    {
        public static string DataFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataPath"]); }
        }

        // Starts an empty data folder; each table is a list of records written as <record type>.json.
        public static void WriteData(params IList[] tables)
        {
            if (Directory.Exists(DataFolder)) Directory.Delete(DataFolder, true);
            Directory.CreateDirectory(DataFolder);
            foreach (var rows in tables)
                File.WriteAllText(Path.Combine(DataFolder, rows.GetType().GetGenericArguments()[0].Name + ".json"), JsonConvert.SerializeObject(rows));
        }

        public static Form Open<T>(string user, out T module) where T : UCReportModulePay, new()
        {
            LoginManagement.loginUser = user;
            var form = new Form { Size = new Size(1000, 560) };
            module = new T { Dock = DockStyle.Fill };
            form.Controls.Add(module);
            form.Show();
            return form;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public static IEnumerable<Control> All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        // Calls a (non-public) method as the control's event would, e.g. OnClick or a module handler.
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);
        }

        public static void Click(Control control) { Call(control, "OnClick", EventArgs.Empty); }

        // Runs the action while answering the modal windows it opens, in order: the n-th answer
        // gets the n-th window and closes it. Fails when fewer windows opened.
        public static void Run(Action action, params Action<Form>[] answers)
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var n = 0;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !seen.Contains(f));
                    if (form == null || n == answers.Length) return;
                    seen.Add(form);
                    answers[n++](form);
                };
                timer.Start();
                action();
            }
            Assert.Equal(answers.Length, n);
        }

        // A message box: its text noted, the button pressed.
        public static Action<Form> Press(DialogResult result, List<string> texts = null)
        {
            return f =>
            {
                if (texts != null) texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                f.DialogResult = result;
            };
        }

        // The designer: the report looked at, its display name changed in the property grid (unless null), closed.
        public static Action<Form> Design(string displayName, Action<XtraReport> look = null)
        {
            return f =>
            {
                var grid = All(f).OfType<PropertyGrid>().Single();
                var report = (XtraReport)grid.SelectedObject;
                if (look != null) look(report);
                if (displayName != null)
                {
                    var old = report.DisplayName;
                    report.DisplayName = displayName;
                    Call(grid, "OnPropertyValueChanged", new PropertyValueChangedEventArgs(grid.SelectedGridItem, old));
                }
                f.Close();
            };
        }

        // A file dialog: moved to a folder that exists (Mono starts in its last folder, which may be
        // gone, or in ~/Desktop), the full names typed into its file-name box (quoted when several), Open or Save pressed.
        public static Action<Form> Files(params string[] paths)
        {
            return f =>
            {
                var view = typeof(FileDialog).GetField("mwfFileView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                Call(view, "ChangeDirectory", null, Path.GetTempPath());
                var label = All(f).OfType<Label>().First(l => l.Text == "File name:");
                All(f).OfType<ComboBox>().OrderBy(c => Math.Abs(c.Top - label.Top)).First().Text =
                    paths.Length == 1 ? paths[0] : string.Join(" ", paths.Select(p => "\"" + p + "\""));
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        // The card dialog: the title typed, its own range chosen when given, OK pressed.
        public static Action<Form> Card(string title, DateTime? from = null, DateTime? to = null)
        {
            return f =>
            {
                All(f).OfType<TextBox>().First().Text = title;
                if (from.HasValue)
                {
                    All(f).OfType<RadioButton>().Single(r => r.Text == "Own range").Checked = true;
                    var dates = All(f).OfType<DateTimePicker>().ToList();
                    dates[0].Value = from.Value;
                    dates[1].Value = to.Value;
                }
                f.DialogResult = DialogResult.OK;
            };
        }

        // The filter: the employees of the given PINs checked (the others not), the pay group and the dates.
        public static void Filter(UCReportModulePay module, CalculateType group, DateTime from, DateTime to, params string[] pins)
        {
            var filter = Find<UCReportFilter2>(module, "UCReportFilter2");
            foreach (ListViewItem item in ((ListView)typeof(UCReportFilter2).GetField("lvEmps", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(filter)).Items)
                item.Checked = pins.Contains(item.Text);
            var groups = All(filter).OfType<ComboBox>().Single();
            groups.SelectedItem = groups.Items.Cast<KeyValuePair<CalculateType, string>>().Single(g => g.Key == group);
            var dates = All(filter).OfType<DateTimePicker>().ToList();
            dates[0].Value = from;
            dates[1].Value = to;
        }

        // Clicks the image of the quick card with this title; the texts of the message boxes it showed (each pressed OK).
        public static List<string> ClickCard(UCReportModulePay module, string title)
        {
            var tile = Find<UCReportCards>(module, "ucReportCards1").Controls.Cast<Control>().Single(t => t.Controls.OfType<Label>().Single().Text == title);
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToList()) Press(DialogResult.OK, texts)(f); };
                timer.Start();
                Click(tile.Controls.OfType<PictureBox>().Single());
            }
            return texts;
        }

        // The open previews closed; the data of the last (null when none was open) and its title.
        public static DataSet Preview(out string title)
        {
            var forms = Application.OpenForms.OfType<PreviewForm>().ToList();
            var last = forms.LastOrDefault();
            title = last == null ? null : last.Text;
            var data = last == null ? null : (DataSet)All(last).OfType<DataGridView>().Single().DataSource;
            forms.ForEach(f => f.Close());
            return data;
        }
    }
}
