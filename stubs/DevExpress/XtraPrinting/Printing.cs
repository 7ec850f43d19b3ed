// Stand-in for the DevExpress printing types this program uses: enums, padding, export options, a float point.
namespace DevExpress.XtraPrinting
{
    public enum TextAlignment { TopLeft, MiddleLeft, MiddleCenter, TopRight }
    [System.Flags] public enum BorderSide { Left = 1, Top = 2, Right = 4, Bottom = 8 }
    public enum ImageSizeMode { Squeeze }
    public enum PrintingSystemCommand { RunScript, ScaleFactor }
    public enum CommandVisibility { None }
    public enum TextExportMode { Text }

    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) { Left = left; Right = right; Top = top; Bottom = bottom; Dpi = dpi; }
        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
        public float Dpi { get; }
    }

    public class XlsExportOptions { public TextExportMode TextExportMode { get; set; } }
    public class XlsxExportOptions { public TextExportMode TextExportMode { get; set; } }

    public class ExportOptions
    {
        public XlsExportOptions Xls { get; } = new XlsExportOptions();
        public XlsxExportOptions Xlsx { get; } = new XlsxExportOptions();
    }
}

namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; }
        public float Y { get; }
    }
}

namespace DevExpress.Data
{
    // The files import this namespace but use nothing from it; a namespace exists in an assembly only through a type.
    internal static class NamespaceMarker { }
}
