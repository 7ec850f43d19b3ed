// The base of the program's module screens: texts through the language resources.
using System.Windows.Forms;
using ZKTimeNet.Language;

namespace ZKTimeNet.UI.Base
{
    /// <summary>
    /// Base of the module screens: derived screens override LoadText to set their texts, reading
    /// each one through GetText.
    /// </summary>
    public class ModuleBase : UserControl
    {
        /// <summary>
        /// Each instance takes the language resources when it is created, before its constructor
        /// body runs.
        /// </summary>
        protected ResourcesManagement crm = global::ZKTimeNet.Language.Language.GetLanguageRes();

        public virtual void LoadText() { }

        public string GetText(string key, string defaultText) { return crm.GetString(key, defaultText); }

        public string GetText(string key) { return crm.GetString(key); }
    }
}

namespace ZKTimeNet.Global.Utilities
{
    public static class XtraMessageBoxHelper
    {
        /// <summary>
        /// The boxes use Application.ProductName as their caption; ConfirmYesNo returns Yes or No.
        /// </summary>
        public static DialogResult ConfirmYesNo(string text) { return MessageBox.Show(text, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question); }

        public static void Information(string text) { MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information); }

        public static void Error(string text) { MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); }
    }
}
