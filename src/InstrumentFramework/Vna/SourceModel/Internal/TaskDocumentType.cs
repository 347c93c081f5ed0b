/*
 * Registers a non-file-backed Vna task document type under the instrument name.
 * TaskInitializeEnvoyFactory binds to that same name, and all behavior is inherited from
 * BaseNonFileBackedTaskDocumentType.
 */
using NationalInstruments.Core;
using NationalInstruments.InstrumentFramework.Document.SourceModel;
using NationalInstruments.InstrumentFramework.Vna.Resources;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel.Envoys;
using System.ComponentModel.Composition;

namespace NationalInstruments.InstrumentFramework.Vna.SourceModel.Internal;

/// <summary>
/// The display name is looked up in the Vna Strings resources, and the shared
/// InstrumentFactory.RelativeImportance sets its ordering. The image URIs name the same
/// Vna_16x16.png and Vna_32x32.png files that UnifiedTaskDocumentType uses.
/// </summary>
[ExportDocumentType(typeof(Strings), "NationalInstruments.InstrumentFramework.Vna", null, "pack://application:,,,/NationalInstruments.InstrumentFramework.Vna.Plugin;component/resources/images/Vna_16x16.png", "pack://application:,,,/NationalInstruments.InstrumentFramework.Vna.Plugin;component/resources/images/Vna_32x32.png", "", false, UserAddableState.Automatic, true, InstrumentFactory.RelativeImportance, true, "pack://application:,,,/NationalInstruments.InstrumentFramework.Vna.Plugin;component/resources/images/Vna_16x16.png", "pack://application:,,,/NationalInstruments.InstrumentFramework.Vna.Plugin;component/resources/images/Vna_32x32.png", false, CodeReadiness.Released, null, false, CodeReadiness.Released)]
[PartMetadata("RequiredFeatureToggle", "InstrumentFramework.Vna.FeatureToggle.VnaInstrument")]
internal sealed class TaskDocumentType : BaseNonFileBackedTaskDocumentType
{
}
