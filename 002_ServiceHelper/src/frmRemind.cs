/*
 * Builds a fixed 470 by 330 dialog with a read-only multi-line text box and two buttons whose
 * DialogResult closes the form. ShowDialog(list, order) takes the caption from the strings file,
 * defaulting to "Reminder", fills the box and shows it modally.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ServiceHelper
{
    /// <summary>Shows the reminders of the versions about to be installed; OK goes on, Cancel goes back.</summary>
    public class frmRemind : FrmBase
    {
        /// <summary>
        /// Because of this name, an entry "txtRemind.Text" in the strings file would replace the
        /// reminders. FrmBase applies texts at load, after ShowDialog has filled them in.
        /// </summary>
        private readonly TextBox txtRemind = new TextBox { Name = "txtRemind", Multiline = true, ReadOnly = true, TabStop = false, ScrollBars = ScrollBars.Vertical, Location = new Point(20, 20), Size = new Size(430, 250) };

        public frmRemind()
        {
            Name = "frmRemind";
            ClientSize = new Size(470, 330);
            StartPosition = FormStartPosition.CenterScreen;
            Appearance.BackColor = SystemColors.ControlLightLight;
            Appearance.Options.UseBackColor = true;
            Controls.Add(txtRemind);
            Controls.Add(NewButton("btnOK", 27, DialogResult.OK));
            Controls.Add(NewButton("btnCancel", 318, DialogResult.Cancel));
        }

        private static Control NewButton(string name, int x, DialogResult result)
        {
            var b = new ZKTimeNet.UI.Base.SimpleButton { Name = name, Location = new Point(x, 288), Size = new Size(125, 25), DialogResult = result };
            b.Appearance.ForeColor = Color.White;
            b.Appearance.Options.UseForeColor = true;
            return b;
        }

        public DialogResult ShowDialog(List<VersionInfo> list, string order)
        {
            FormCaption = crm.GetString(Name, "Reminder");
            // Each version gives its formatted line followed by its reminder, and a blank line
            // separates versions. Two versions give "v1\r\nr1\r\n\r\nv2\r\nr2".
            txtRemind.Text = string.Join("\r\n\r\n", list.Select(v => v.ToString(order) + "\r\n" + v.UpdateInfo.GetRemind(StringsResource.Language)));
            return ShowDialog();
        }
    }
}
