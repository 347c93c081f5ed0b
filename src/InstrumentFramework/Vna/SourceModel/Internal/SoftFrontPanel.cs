/*
 * Exports the Vna soft front panel as an ISoftFrontPanel part. Its key is the name that
 * UnifiedTaskDocumentType.DefaultSoftFrontPanel returns.
 */
using NationalInstruments.InstrumentFramework.Document.SourceModel;
using NationalInstruments.SoftFrontPanel.Design;
using System.ComponentModel.Composition;

namespace NationalInstruments.InstrumentFramework.Vna.SourceModel.Internal;

[Export(typeof(ISoftFrontPanel))]
[PartMetadata("RequiredFeatureToggle", "InstrumentFramework.Vna.FeatureToggle.VnaInstrument")]
internal sealed class SoftFrontPanel : BaseSoftFrontPanel
{
  public SoftFrontPanel()
    : base("NationalInstruments.InstrumentFramework.Vna")
  {
  }
}
