using System.Drawing;
using System.Windows.Forms;

namespace ZKTimeNet.UI.Base
{
    /// <summary>The program's button: a flat face in its accent colour, whatever back colour the designer gives, under the dialogs' white text.</summary>
    public class SimpleButton : DevExpress.XtraEditors.SimpleButton
    {
        public SimpleButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            BackColor = Color.FromArgb(0, 122, 204);
        }
    }
}
