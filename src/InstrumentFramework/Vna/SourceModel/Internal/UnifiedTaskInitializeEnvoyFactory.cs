/*
 * Provides the IInitializeEnvoy service for models of the unified Vna task document type, with all
 * behavior inherited from BaseUnifiedTaskInitializeEnvoyFactory.
 */
using NationalInstruments.InstrumentFramework.Document.SourceModel;
using NationalInstruments.SourceModel.Envoys;
using System.ComponentModel.Composition;

namespace NationalInstruments.InstrumentFramework.Vna.SourceModel.Internal;

[ExportEnvoyServiceFactory(typeof(IInitializeEnvoy))]
[BindsToModelDefinitionType("NationalInstruments.InstrumentFramework.Vna.SourceModel.UnifiedTaskDocumentType")]
[PartMetadata("RequiredFeatureToggle", "InstrumentFramework.Vna.FeatureToggle.VnaInstrument")]
internal sealed class UnifiedTaskInitializeEnvoyFactory : BaseUnifiedTaskInitializeEnvoyFactory
{
}
