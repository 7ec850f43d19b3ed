/*
 * A 400 by 48 row control. SetVersionInfo stores the version and fills three things: the check box
 * text, formatted with the order; the date as yyyy-MM-dd; and the description in the strings
 * file's language. Checked reports the box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ServiceHelper
{
    /// <summary>One row of the version choice: a check box with the version, its date and description.</summary>
    public class UCVersionInfo : UserControl
    {
        private readonly CheckBox chkVersion = new CheckBox { Location = new Point(6, 4), Size = new Size(250, 20) };
        /// <summary>
        /// The anchors keep the date at the right edge and let the description stretch when the row
        /// is widened.
        /// </summary>
        private readonly Label lblDate = new Label { Location = new Point(290, 6), Size = new Size(100, 18), Anchor = AnchorStyles.Top | AnchorStyles.Right };
        private readonly Label lblDescription = new Label { Location = new Point(24, 26), Size = new Size(366, 18), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, AutoEllipsis = true };

        public UCVersionInfo(bool isChecked)
        {
            Size = new Size(400, 48);
            // This preset can still be cleared by SetVersionInfo when the version is disabled.
            chkVersion.Checked = isChecked;
            Controls.AddRange(new Control[] { chkVersion, lblDate, lblDescription });
        }

        public VersionInfo CurrentVersionInfo { get; private set; }

        public bool Checked { get { return chkVersion.Checked; } }

        public void SetVersionInfo(VersionInfo vi, string order)
        {
            CurrentVersionInfo = vi;
            chkVersion.Text = vi.ToString(order);
            lblDate.Text = vi.UpdateInfo.Date.ToString("yyyy-MM-dd");
            // A null description is shown as empty text.
            lblDescription.Text = (vi.UpdateInfo.GetDescription(StringsResource.Language) ?? "").ToString();
            // A version inside a level-2 range cannot be chosen.
            if (vi.DisabledVersion) chkVersion.Checked = chkVersion.Enabled = false;
        }
    }
}
