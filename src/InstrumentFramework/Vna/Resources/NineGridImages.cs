/*
 * Loads nine-grid image descriptions packaged with this assembly and sets them to stretch to fill
 * their host.
 */
using System.Windows;
using NationalInstruments.Core;

namespace NationalInstruments.InstrumentFramework.Vna.Resources
{
    public class NineGridImages
    {
        public const string Vna_24x24Source = "resources/ninegridimages/vna_24x24.xml";
        public const string Vna_255x100Source = "resources/ninegridimages/vna_255x100.xml";

        private NineGridImages()
        {
        }

        public static NineGridData GetResource(string name)
        {
            NineGridData nineGridData = NineGridData.FromUri(ResourceHelpers.MakeResourceUri(typeof(NineGridImages), name));
            // A null from NineGridData.FromUri is returned as is, and no alignment is set on it.
            if (nineGridData == null)
                return null;
            // Stretch on both axes lets the nine-grid image scale to whatever space it is given.
            nineGridData.HorizontalAlignment = HorizontalAlignment.Stretch;
            nineGridData.VerticalAlignment = VerticalAlignment.Stretch;
            return nineGridData;
        }

        /// <summary>
        /// Each access loads and configures a fresh NineGridData; nothing is cached.
        /// </summary>
        public static NineGridData Vna_24x24 => GetResource("resources/ninegridimages/vna_24x24.xml");

        public static NineGridData Vna_255x100 => GetResource("resources/ninegridimages/vna_255x100.xml");
    }
}
