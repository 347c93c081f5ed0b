/*
 * Registers the Vna instrument through its export attribute and builds Instrument objects on
 * request. When the supplied driver factory is an RFSigAn one, it is first initialized against the
 * server, and only then is the instrument constructed with the same parameters.
 */
using NationalInstruments.Core;
using NationalInstruments.InstrumentFramework.Plugins;
using NationalInstruments.InstrumentFramework.Vna.Internal;
using NationalInstruments.InstrumentFramework.Vna.Resources;
using System.ComponentModel.Composition;
using RFSigAn = NationalInstruments.InstrumentFramework.RFSigAn;

#nullable disable
namespace NationalInstruments.InstrumentFramework.Vna;

/// <summary>
/// The name and image paths here must match the constants below and the document
/// types, which repeat them as literals.
/// </summary>
[ExportInstrumentFactory("NationalInstruments.InstrumentFramework.Vna", typeof (Strings), "Vna", "VnaDescription", "Network", typeof (NineGridImages), "resources/images/vna_16x16.png", "resources/ninegridimages/vna_255x100.xml", true, false, RelativeImportance, PanelPresentation.ShowModelNameInPanel, ExpansionSupportType.FalseForAllLocations, true, true)]
[PartMetadata("RequiredFeatureToggle", "InstrumentFramework.Vna.FeatureToggle.VnaInstrument")]
public sealed class InstrumentFactory : IInstrumentFactory
{
  /// <summary>
  /// InstrumentViewModel, SoftFrontPanel and the document types repeat this literal instead of
  /// reading it here, so a rename has to be made in every copy.
  /// </summary>
  public const string UnlocalizedInstrumentName = "NationalInstruments.InstrumentFramework.Vna";
  /// <summary>
  /// TaskDocumentType and UnifiedTaskDocumentType pass this same constant, so changing it reorders
  /// all three registrations together.
  /// </summary>
  public const double RelativeImportance = 0.1437;

  public IInstrument CreateInstrument(InstrumentConstructorParameters parameters)
  {
    // Initialization comes before construction so the instrument receives a factory already bound
    // to the server. A null or non-RFSigAn driver factory fails the pattern match and reaches
    // Instrument uninitialized.
    if (parameters.DriverFactory is RFSigAn.IDriverFactory driverFactory)
      driverFactory.Initialize(parameters.Server);
    return new Instrument(parameters);
  }
}
