/*
 * Decodes stored image bytes, such as a product's picture, into an Image.
 */
using System.Drawing;
using System.IO;

namespace TostOtomatv1
{
    public static class image_helper
    {
        public static Image ByteArrayToImage(byte[] data)
        {
            return Image.FromStream(new MemoryStream(data));
        }
    }
}
