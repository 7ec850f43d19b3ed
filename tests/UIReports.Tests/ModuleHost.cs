// Hosts the payroll report module as the example does (a window, the module filling it, the
// signed-in user set first) over a data folder the test writes.
using System;
using System.Collections;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using UI.Reports;
using ZKTimeNet.BLL.System;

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

        public static Form Open(string user, out UCReportModulePay module)
        {
            LoginManagement.loginUser = user;
            var form = new Form { Size = new Size(1000, 560) };
            module = new UCReportModulePay { Dock = DockStyle.Fill };
            form.Controls.Add(module);
            form.Show();
            return form;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }
    }
}
