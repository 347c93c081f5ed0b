/*
 * Loads bitmap icons packaged with this assembly, resolving resource URIs relative to the Images
 * type.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace NationalInstruments.InstrumentFramework.Vna.Resources
{
    public class Images
    {
        public const string Vna_16x16Source = "resources/images/vna_16x16.png";
        public const string Vna_32x32Source = "resources/images/vna_32x32.png";

        private Images()
        {
        }

        public static BitmapImage GetResource(string name)
        {
            System.Windows.Resources.StreamResourceInfo streamResourceInfo;
            try
            {
                // Only an IOException from URI building or stream lookup turns into a null result;
                // any other exception propagates.
                Uri uri = ResourceHelpers.MakeResourceUri(typeof(Images), name);
                streamResourceInfo = global::System.Windows.Application.GetResourceStream(uri);
            }
            catch (IOException)
            {
                return null;
            }
            BitmapImage bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = streamResourceInfo.Stream;
            bitmapImage.EndInit();
            // Freezing makes the bitmap immutable, so it can be shared across threads.
            bitmapImage.Freeze();
            return bitmapImage;
        }

        /// <summary>
        /// There is no caching: every read of these properties decodes a new bitmap from the
        /// resource.
        /// </summary>
        public static BitmapImage Vna_16x16 => GetResource("resources/images/vna_16x16.png");

        public static BitmapImage Vna_32x32 => GetResource("resources/images/vna_32x32.png");
    }
}
