/*
 * Registers the unified Vna task document together with its file type and names the soft front
 * panel it uses by default. Its model identifier is the key that UnifiedTaskInitializeEnvoyFactory
 * and UnifiedTaskProjectItemInfoFactory bind to, so those three literals must change together.
 * Ordering is shared with the instrument through InstrumentFactory.RelativeImportance.
 */
using NationalInstruments.Core;
using NationalInstruments.InstrumentFramework.Document.SourceModel;
using NationalInstruments.InstrumentFramework.Document.Resources;
using NationalInstruments.InstrumentFramework.Vna.Resources;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel.Envoys;
using System.ComponentModel.Composition;
using Strings = NationalInstruments.InstrumentFramework.Vna.Resources.Strings;

#nullable disable
namespace NationalInstruments.InstrumentFramework.Vna.SourceModel.Internal;

/// <summary>
/// Because Strings is aliased to the Vna resources, the keys "Vna" and "VnaDefaultFileName" are
/// read there. "FileExtensionName" comes from the Document resources type given explicitly. The
/// file extension registered is .sfp.
/// </summary>
[ExportDocumentAndFileType("NationalInstruments.InstrumentFramework.Vna.SourceModel.UnifiedTaskDocumentType", typeof (Strings), "Vna", typeof (Strings), "VnaDefaultFileName", typeof (NationalInstruments.InstrumentFramework.Document.Resources.Strings), "FileExtensionName", "Vna", ".sfp", null, false, "{1}", InstrumentFactory.RelativeImportance, "", true, true, "openDocument {0}", "pack://application:,,,/NationalInstruments.InstrumentFramework.Vna.Plugin;component/resources/images/Vna_16x16.png", "pack://application:,,,/NationalInstruments.InstrumentFramework.Vna.Plugin;component/resources/images/Vna_32x32.png", "", true, UserAddableState.Automatic, true, true, "pack://application:,,,/NationalInstruments.InstrumentFramework.Vna.Plugin;component/resources/images/Vna_16x16.png", "pack://application:,,,/NationalInstruments.InstrumentFramework.Vna.Plugin;component/resources/images/Vna_32x32.png", false, false, CodeReadiness.Released, null, CodeReadiness.Released, true, false)]
[PartMetadata("RequiredFeatureToggle", "InstrumentFramework.Vna.FeatureToggle.VnaInstrument")]
internal sealed class UnifiedTaskDocumentType : BaseUnifiedTaskDocumentType
{
  /// <summary>
  /// Must stay identical to the attribute's first argument and to the BindsToModelDefinitionType
  /// strings on the two unified factories.
  /// </summary>
  public const string ModelIdentifier = "NationalInstruments.InstrumentFramework.Vna.SourceModel.UnifiedTaskDocumentType";
  private const string NameResourceKey = "Vna";
  private const string FileNameResourceKey = "VnaDefaultFileName";
  private const string SmallImageUri = "pack://application:,,,/NationalInstruments.InstrumentFramework.Vna.Plugin;component/resources/images/Vna_16x16.png";
  private const string LargeImageUri = "pack://application:,,,/NationalInstruments.InstrumentFramework.Vna.Plugin;component/resources/images/Vna_32x32.png";

  /// <summary>
  /// Equals the name SoftFrontPanel passes to its base and
  /// InstrumentFactory.UnlocalizedInstrumentName.
  /// </summary>
  protected override string DefaultSoftFrontPanel { get; } = "NationalInstruments.InstrumentFramework.Vna";
}
