// The quick-card panel: a tile a card (image, title, the corner icons it shows). Clicking the
// image views the report, the icons edit, design or remove the card, clicking the title renames
// it in place.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZKTimeNet.ZKControl;

namespace UI.Reports
{
    /// <summary>
    /// Cards flow left to right and wrap; every card event hands back the QuickCard of the tile
    /// that was clicked.
    /// </summary>
    public class UCReportCards : FlowLayoutPanel
    {
        public delegate void ViewReportEvent(QuickCard card);
        public delegate void RightTopEvent(QuickCard card);
        public delegate void LeftTopEvent(QuickCard card);
        public delegate void LeftTopExEvent(QuickCard card);
        public delegate void UpdateEntityEvent(QuickCard card);
        public event ViewReportEvent ViewReport;
        public event RightTopEvent OnRightTopClick;
        public event LeftTopEvent OnLeftTopClick;
        public event LeftTopExEvent OnLeftTopExClick;
        public event UpdateEntityEvent OnUpdate;

        /// <summary>
        /// The spaces become each tile's right and bottom margins, and the margins become the
        /// panel's padding. They take effect the next time BindSource is set.
        /// </summary>
        public int HorizontalSpace { get; set; }
        public int VerticalSpace { get; set; }
        public int LeftMargin { get; set; }
        public int TopMargin { get; set; }

        readonly ToolTip tips = new ToolTip();
        IEnumerable<QuickCard> source;

        public IEnumerable<QuickCard> BindSource
        {
            get { return source; }
            set
            {
                // Setting rebuilds every tile from the new list, enumerating it once; null leaves
                // the panel empty.
                source = value;
                SuspendLayout();
                while (Controls.Count > 0) Controls[0].Dispose();
                Padding = new Padding(LeftMargin, TopMargin, 0, 0);
                if (value != null)
                    foreach (var card in value) Controls.Add(CreateTile(card));
                ResumeLayout();
            }
        }

        Control CreateTile(QuickCard card)
        {
            // Tiles are 120 px square. The icons sit 2 px from the top at x 2, 20 and 100; at 16
            // px wide, the right icon ends at 116, inside the tile.
            var tile = new Panel { Size = new Size(120, 120), BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(0, 0, HorizontalSpace, VerticalSpace) };
            var pic = new PictureBox { Dock = DockStyle.Fill, Image = card.NormalImage, SizeMode = PictureBoxSizeMode.CenterImage, Cursor = Cursors.Hand };
            // The image is read from the card on each hover, while the icons' images are captured
            // by AddIcon when the tile is built.
            pic.MouseEnter += (s, e) => pic.Image = card.ActiveImage;
            pic.MouseLeave += (s, e) => pic.Image = card.NormalImage;
            pic.Click += (s, e) => { if (ViewReport != null) ViewReport(card); };
            var title = new Label { Dock = DockStyle.Bottom, Height = 20, Text = card.Title, TextAlign = ContentAlignment.MiddleCenter, AutoEllipsis = true, Cursor = Cursors.IBeam };
            title.Click += (s, e) => EditTitle(tile, title, card);
            if (card.LeftTopIconVisiblity)
                AddIcon(pic, 2, card.LeftTopNormalImage, card.LeftTopActiveImage, card.LeftTopIconToolTip, () => { if (OnLeftTopClick != null) OnLeftTopClick(card); });
            if (card.LeftTopExIconVisiblity)
                AddIcon(pic, 20, card.LeftTopExNormalImage, card.LeftTopExActiveImage, card.LeftTopExIconToolTip, () => { if (OnLeftTopExClick != null) OnLeftTopExClick(card); });
            if (card.RightTopIconVisiblity)
                AddIcon(pic, 100, card.RightTopNormalImage, card.RightTopActiveImage, card.RightTopIconToolTip, () => { if (OnRightTopClick != null) OnRightTopClick(card); });
            tile.Controls.Add(pic);
            tile.Controls.Add(title);
            return tile;
        }

        /// <summary>
        /// The icon is placed on the picture box, so it lies over the card image. Hovering swaps
        /// the normal and active images, and a click runs the given action.
        /// </summary>
        void AddIcon(Control host, int x, Image normal, Image active, string tip, Action click)
        {
            var icon = new PictureBox { Bounds = new Rectangle(x, 2, 16, 16), Image = normal, SizeMode = PictureBoxSizeMode.Zoom, Cursor = Cursors.Hand };
            icon.MouseEnter += (s, e) => icon.Image = active;
            icon.MouseLeave += (s, e) => icon.Image = normal;
            icon.Click += (s, e) => click();
            tips.SetToolTip(icon, tip);
            host.Controls.Add(icon);
        }

        /// <summary>
        /// Lays a text box over the title label. Enter and leaving the box keep the text, and
        /// Escape drops it.
        /// </summary>
        void EditTitle(Control tile, Label title, QuickCard card)
        {
            var box = new TextBox { Text = card.Title, Bounds = title.Bounds };
            var done = false;
            Action<bool> end = save =>
            {
                // done makes end run only once: removing the focused box can raise Leave, which
                // would call end a second time after Enter or Escape.
                if (done) return;
                done = true;
                var text = box.Text;
                tile.Controls.Remove(box);
                box.Dispose();
                // Nothing is raised when the edit is cancelled or the text is unchanged. Only the
                // QuickCard's Title and the label change here; the stored card changes only if the
                // OnUpdate handler writes it.
                if (!save || text == card.Title) return;
                card.Title = title.Text = text;
                if (OnUpdate != null) OnUpdate(card);
            };
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape) return;
                // Keeps the key from reaching the box, so Enter does not beep in a single-line
                // box.
                e.SuppressKeyPress = true;
                end(e.KeyCode == Keys.Enter);
            };
            box.Leave += (s, e) => end(true);
            tile.Controls.Add(box);
            box.BringToFront();
            box.Focus();
            box.SelectAll();
        }
    }
}
