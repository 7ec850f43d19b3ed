// Stand-in for the DevExpress editors that ServiceHelper's dialogs use: thin WinForms controls
// with only the members the callers set or read.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnLoad(System.EventArgs e)
        {
            // The Appearance back colour is applied once, at load. DevExpress applies changes to
            // it at any time.
            if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
            base.OnLoad(e);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public bool AllowTouchScroll { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public XtraScrollableControl() { AutoScroll = true; }

        protected override void OnCreateControl()
        {
            if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
            base.OnCreateControl();
        }
    }

    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnCreateControl()
        {
            if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseForeColor) ForeColor = Appearance.ForeColor;
            base.OnCreateControl();
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = new ComboBoxProperties(this); }
        public ComboBoxProperties Properties { get; }
    }

    public class ComboBoxProperties : ISupportInitialize
    {
        private readonly ComboBox owner;
        public ComboBoxProperties(ComboBox owner) { this.owner = owner; }
        public ComboBox.ObjectCollection Items { get { return owner.Items; } }
        /// <summary>
        /// Buttons added here are never drawn, whereas DevExpress draws each one beside the editor.
        /// </summary>
        public System.Collections.Generic.List<EditorButton> Buttons { get; } = new System.Collections.Generic.List<EditorButton>();
        public TextEditStyles TextEditStyle
        {
            set { owner.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }
    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; }
    }
}
