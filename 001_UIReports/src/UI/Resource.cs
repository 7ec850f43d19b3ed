// The module's images. No image files ship with the project: each is a blank placeholder
// (a plain tile with a thin frame) made in code.
using System.Drawing;

namespace UI.Reports
{
    /// <summary>
    /// Each getter draws a new bitmap on every read, so two reads never return the same object.
    /// </summary>
    public static class Resource
    {
        public static Image Ico28_Export { get { return Blank(28, Color.WhiteSmoke); } }
        public static Image Ico28_Import { get { return Blank(28, Color.WhiteSmoke); } }
        public static Image Ico16_New { get { return Blank(16, Color.WhiteSmoke); } }
        public static Image Ico16_Design { get { return Blank(16, Color.WhiteSmoke); } }
        public static Image Ico16_Remove { get { return Blank(16, Color.WhiteSmoke); } }
        public static Image Ico16_Add { get { return Blank(16, Color.WhiteSmoke); } }
        public static Image Ico16_Online { get { return Blank(16, Color.WhiteSmoke); } }
        public static Image Ico16_Local { get { return Blank(16, Color.WhiteSmoke); } }
        public static Image ReportPic1 { get { return Blank(96, Color.AliceBlue); } }
        public static Image ReportPic1_b { get { return Blank(96, Color.LightSteelBlue); } }

        static Image Blank(int size, Color fill)
        {
            var bmp = new Bitmap(size, size);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(fill);
                // The frame is drawn at size - 1 because the pen's right and bottom edges fall one
                // pixel past the rectangle; for size 16 it runs from 0 to 15, the last pixel.
                g.DrawRectangle(Pens.Gray, 0, 0, size - 1, size - 1);
            }
            return bmp;
        }
    }
}
