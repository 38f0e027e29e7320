using System.IO;

namespace FenteRen.Properties
{
    internal static class Resources
    {
        internal static byte[] anaglyphSteoro => Read(nameof(anaglyphSteoro));
        internal static byte[] Overlay => Read(nameof(Overlay));
        internal static byte[] overlayShader => Read(nameof(overlayShader));
        internal static byte[] SideBySideStereoImage => Read(nameof(SideBySideStereoImage));
        internal static byte[] SideBySideStereoImageByCol => Read(nameof(SideBySideStereoImageByCol));
        internal static byte[] SideBySideStereoImageByRow => Read(nameof(SideBySideStereoImageByRow));
        internal static byte[] InputManager => Read(nameof(InputManager));

        private static byte[] Read(string name)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream(name))
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
