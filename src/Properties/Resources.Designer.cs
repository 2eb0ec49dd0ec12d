using System.Drawing;
using System.Resources;

namespace VELVORA.Amtstätigkeiten.Properties
{
    internal class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("VELVORA.Amtstätigkeiten.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap MIME_Excel_16x16 => (Bitmap)resourceManager.GetObject(nameof(MIME_Excel_16x16));
    }
}
