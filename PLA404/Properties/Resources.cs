using System.Drawing;

namespace PLA404.Properties
{
    /// <summary>
    /// Connection diagrams of the configuration page, one per connection type; PNG files embedded
    /// in the assembly as PLA404.Properties.&lt;name&gt;.png and read by name.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap _1un1i { get { return Diagram("_1un1i"); } }
        internal static Bitmap _3un4i { get { return Diagram("_3un4i"); } }
        internal static Bitmap _3un2i { get { return Diagram("_3un2i"); } }
        internal static Bitmap _3un3i { get { return Diagram("_3un3i"); } }
        internal static Bitmap _4un4i { get { return Diagram("_4un4i"); } }
        internal static Bitmap _2ul2i { get { return Diagram("_2ul2i"); } }
        internal static Bitmap _2ul3i { get { return Diagram("_2ul3i"); } }

        private static Bitmap Diagram(string name)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("PLA404.Properties." + name + ".png"))
            using (var image = Image.FromStream(stream))
            {
                // A copy, so the bitmap does not depend on the stream being kept open.
                return new Bitmap(image);
            }
        }
    }
}
