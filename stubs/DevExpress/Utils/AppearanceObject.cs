// Stand-in for DevExpress.Utils.AppearanceObject: the look settings the designers set.
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        /// <summary>
        /// Unlike DevExpress, setting BackColor here leaves UseBackColor unset.
        /// </summary>
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
    }
}
