// A card of the quick-card panel: what UCReportCards shows for one stored card.
using System.Drawing;

namespace ZKTimeNet.ZKControl
{
    /// <summary>
    /// UCReportCards reads the flags, tooltips, corner images and title when it builds a tile, so a
    /// later change to them shows only after BindSource is set again.
    /// </summary>
    public class QuickCard
    {
        /// <summary>
        /// Holds the stored card this tile stands for (ToQuickCard puts the CardEntity here), so
        /// event handlers reach the record through it.
        /// </summary>
        public object CardModel { get; set; }
        public string Title { get; set; }
        public Image NormalImage { get; set; }
        public Image ActiveImage { get; set; }
        /// <summary>
        /// Each ...Visiblity flag decides whether that corner icon is added at all; its images and
        /// tooltip are used only then.
        /// </summary>
        public bool LeftTopIconVisiblity { get; set; }
        public string LeftTopIconToolTip { get; set; }
        public Image LeftTopNormalImage { get; set; }
        public Image LeftTopActiveImage { get; set; }
        public bool LeftTopExIconVisiblity { get; set; }
        public string LeftTopExIconToolTip { get; set; }
        public Image LeftTopExNormalImage { get; set; }
        public Image LeftTopExActiveImage { get; set; }
        public bool RightTopIconVisiblity { get; set; }
        public string RightTopIconToolTip { get; set; }
        public Image RightTopNormalImage { get; set; }
        public Image RightTopActiveImage { get; set; }
    }
}
