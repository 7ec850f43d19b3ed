// Stand-in for the DevExpress editors this program uses: a picture box and a progress bar, written from the callers.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { NoBorder, Simple, Office2003 }
    public enum PictureSizeMode { Zoom }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        internal Control Owner;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit()
        {
            if (Appearance.Options.UseBackColor) Owner.BackColor = Appearance.BackColor;
            if (Appearance.Font != null) Owner.Font = Appearance.Font;
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        BorderStyles border;
        public bool AllowFocused { get; set; }
        public bool ShowMenu { get; set; }
        public PictureSizeMode SizeMode { get; set; }
        public BorderStyles BorderStyle
        {
            get { return border; }
            set { border = value; ((PictureBox)Owner).BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        ProgressBar Bar { get { return (ProgressBar)Owner; } }
        public BorderStyles BorderStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// This stub only stores ShowTitle; the DevExpress bar draws its position as text when it
        /// is set.
        /// </summary>
        public bool ShowTitle { get; set; }
        public int Maximum { get { return Bar.Maximum; } set { Bar.Maximum = value; } }
        public int Step { get { return Bar.Step; } set { Bar.Step = value; } }
    }
}

namespace DevExpress.XtraEditors
{
    // Shows the image given as EditValue, scaled into its bounds.
    public class PictureEdit : PictureBox
    {
        static readonly System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
        string toolTip;
        public PictureEdit() { Properties = new RepositoryItemPictureEdit { Owner = this }; SizeMode = PictureBoxSizeMode.Zoom; }
        public RepositoryItemPictureEdit Properties { get; }
        /// <summary>
        /// A byte array given as EditValue shows no image here, whereas DevExpress's PictureEdit
        /// also loads images from byte arrays.
        /// </summary>
        public object EditValue { get { return Image; } set { Image = value as System.Drawing.Image; } }
        public new BorderStyles BorderStyle { get { return Properties.BorderStyle; } set { Properties.BorderStyle = value; } }
        public string ToolTip { get { return toolTip; } set { toolTip = value; tips.SetToolTip(this, value); } }
    }

    // Position stays within 0..Properties.Maximum.
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new RepositoryItemProgressBar { Owner = this }; }
        public RepositoryItemProgressBar Properties { get; }
        public int Position { get { return Value; } set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
        public object EditValue { get { return Position; } set { Position = Convert.ToInt32(value); } }
        /// <summary>
        /// This stub only stores the flag; DevExpress mirrors the progress on the taskbar button
        /// when it is true.
        /// </summary>
        public bool ShowProgressInTaskBar { get; set; }
    }
}
