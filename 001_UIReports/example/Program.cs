// Example host of the payroll report screen: a window holding UCReportModulePay. The data folder
// (appSettings DataPath) and the signed-in user (appSettings UserName) come from App.config.
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using UI.Reports;
using ZKTimeNet.BLL.System;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        LoginManagement.loginUser = ConfigurationManager.AppSettings["UserName"];
        var form = new Form { Text = "Payroll Reports", Size = new Size(1000, 560) };
        form.Controls.Add(new UCReportModulePay { Dock = DockStyle.Fill });
        Application.Run(form);
    }
}
