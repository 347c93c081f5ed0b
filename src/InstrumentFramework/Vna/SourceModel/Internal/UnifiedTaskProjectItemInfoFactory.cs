/*
 * Provides project item information for the unified Vna task document type and also exposes it as
 * IProjectItemProvideContextMenuItems. All behavior comes from
 * BaseUnifiedTaskProjectItemInfoFactory.
 */
using NationalInstruments.ProjectExplorer;
using NationalInstruments.SourceModel.Envoys;
using System.ComponentModel.Composition;
using NationalInstruments.InstrumentFramework.Document.SourceModel;

namespace NationalInstruments.InstrumentFramework.Vna.SourceModel.Internal;

[ExportEnvoyServiceFactory(typeof(IProjectItemInfo))]
[ProvidedInterface(typeof(IProjectItemProvideContextMenuItems))]
[BindsToModelDefinitionType("NationalInstruments.InstrumentFramework.Vna.SourceModel.UnifiedTaskDocumentType")]
[PartMetadata("RequiredFeatureToggle", "InstrumentFramework.Vna.FeatureToggle.VnaInstrument")]
internal sealed class UnifiedTaskProjectItemInfoFactory : BaseUnifiedTaskProjectItemInfoFactory
{
}
