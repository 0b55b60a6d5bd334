using System.Drawing;
using System.IO;

namespace OfficialVelneLixSoundboard.My.Resources
{
    /// <summary>
    /// The title-bar images and the clips, embedded from src/Resources under their own names. An
    /// image is loaded once and shared; each clip is a new stream, read from its start.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap minimized { get; } = Picture("minimized");
        internal static Bitmap state_mamim { get; } = Picture("state_mamim");
        internal static Bitmap state_toggle { get; } = Picture("state_toggle");
        internal static Bitmap X_button { get; } = Picture("X_button");

        internal static UnmanagedMemoryStream Xavier64 => Stream("Xavier64");
        internal static UnmanagedMemoryStream Xavier64_2 => Stream("Xavier64_2");
        internal static UnmanagedMemoryStream xavier64_3 => Stream("xavier64_3");
        internal static UnmanagedMemoryStream Xavier64_4 => Stream("Xavier64_4");

        private static Bitmap Picture(string name) => new Bitmap(Stream(name));

        private static UnmanagedMemoryStream Stream(string name) => (UnmanagedMemoryStream)typeof(Resources).Assembly.GetManifestResourceStream(name);
    }
}
