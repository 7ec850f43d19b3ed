/*
 * A base form whose load step walks every control at every depth. Where the strings file has an
 * entry keyed "<control name>.Text", that entry replaces the control's text. The strings are read
 * once into a static instance that all dialogs share. StringsResource parses key=value lines,
 * trims both sides, and skips '#' lines and lines without a key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ServiceHelper
{
    /// <summary>The dialogs' base form: their strings (crm), caption and look.</summary>
    public class FrmBase : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// This static is loaded on the first use of FrmBase. A missing resource then makes the
        /// type initializer throw.
        /// </summary>
        protected static readonly StringsResource crm = new StringsResource();

        public string FormCaption { get { return Text; } set { Text = value; } }

        protected override void OnLoad(EventArgs e)
        {
            // Texts are applied before base.OnLoad raises Load, so Load handlers already see the
            // replaced texts.
            ApplyTexts(Controls);
            base.OnLoad(e);
        }

        private static void ApplyTexts(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                // The null default tells a missing key apart from an empty entry; an entry
                // "btnOK.Text=" sets an empty text.
                var text = crm.GetString(c.Name + ".Text", null);
                if (text != null) c.Text = text;
                ApplyTexts(c.Controls);
            }
        }
    }

    /// <summary>The English strings file shipped inside the assembly (src/Strings.txt).</summary>
    public class StringsResource
    {
        /// <summary>The language of the strings file; the key of the manifests' reminders and descriptions to show.</summary>
        public const string Language = "en";
        private readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public StringsResource()
        {
            using (var reader = new StreamReader(typeof(StringsResource).Assembly.GetManifestResourceStream("ServiceHelper.Strings.txt")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int i = line.IndexOf('=');
                    if (i > 0 && !line.StartsWith("#")) strings[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
        }

        public string GetString(string key, string defaultValue)
        {
            string s;
            return strings.TryGetValue(key, out s) ? s : defaultValue;
        }
    }
}
