/*
 * Provides the IInitializeEnvoy service for models whose definition type is the Vna instrument
 * name, and keeps all logic in BaseTaskInitializeEnvoyFactory.
 */
using NationalInstruments.InstrumentFramework.Document.SourceModel;
using NationalInstruments.SourceModel.Envoys;
using System.ComponentModel.Composition;

namespace NationalInstruments.InstrumentFramework.Vna.SourceModel.Internal;

[ExportEnvoyServiceFactory(typeof(IInitializeEnvoy))]
[BindsToModelDefinitionType("NationalInstruments.InstrumentFramework.Vna")]
[PartMetadata("RequiredFeatureToggle", "InstrumentFramework.Vna.FeatureToggle.VnaInstrument")]
internal sealed class TaskInitializeEnvoyFactory : BaseTaskInitializeEnvoyFactory
{
}
