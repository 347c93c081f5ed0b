using System.ComponentModel.Composition;
using NationalInstruments.Core;
using NationalInstruments.FeatureToggles;

namespace NationalInstruments.Restricted.FeatureToggles;

/// <summary>
/// Represents the instrument framework feature toggles
/// </summary>
[ExportFeatureToggles]
[ExposeFeatureToggle("Network Analyzer", "Enable Network Analyzer instrument", VnaInstrument, CodeReadiness.Released)]
public class IFVnaFeatureToggles : FeatureTogglesProvider<IFVnaFeatureToggles>
{
    #region Public Feature Toggle Names
    /// <summary>
    /// Every toggle name starts with this prefix; the PartMetadata strings on the exports spell out
    /// the full name, so they must be updated if it changes.
    /// </summary>
    private const string FeaturePrefix = "InstrumentFramework.Vna.FeatureToggle.";

    private const string VnaCategory = "Network Analyzer";

    /// <summary>
    /// The name of the Instrument toggle
    /// </summary>
    public const string VnaInstrument = FeaturePrefix + "VnaInstrument";
    #endregion

    #region Private Feature Toggle Descriptions
    private const string VnaInstrumentDescription = "Enable Network Analyzer instrument";
    #endregion

    #region Private Feature Toggle Caches
    /// <summary>
    /// The cache is created once for the type, when static fields are initialized.
    /// </summary>
    private static readonly FeatureToggleValueCache _vnaInstrumentCache = CreateFeatureToggleValueCache(VnaInstrument);
    #endregion

    #region Public Feature Properties

    /// <summary>
    /// Gets a value indicating whether the Instrument toggle is Enabled
    /// </summary>
    public static bool IsVnaInstrumentEnabled { get { return _vnaInstrumentCache.IsEnabled; } }
    #endregion
}
