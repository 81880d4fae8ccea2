// Stand-in for WPF's System.Windows.Media brush types (PresentationCore), which Mono lacks: lets classes that
// name a Brush (the brand service) load in the tests. It only carries a brush's colour; it renders nothing.
namespace System.Windows.Media
{
    public struct Color
    {
        public byte A, R, G, B;
        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };
    }

    public static class ColorConverter
    {
        public static object ConvertFromString(string value)
        {
            var c = System.Drawing.ColorTranslator.FromHtml(value);
            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }
    }

    public abstract class Brush : Freezable { }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; }
        protected override Freezable CreateInstanceCore() => new SolidColorBrush(Color);
    }
}
