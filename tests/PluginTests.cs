/*
 * Exercises the VNA plug-in through the stub host, checking several things: the feature toggle
 * gating all seven composed parts, and the metadata of each export. They also cover how the
 * unified document type, soft front panel and instrument factory chain together, what Start wires
 * into the memento and operations, the calibration menu weights and the envoy services per
 * document type. Lastly they check the resources and version numbers built into the assembly.
 * xUnit builds a new instance for each test, so each test gets its own host and driver factory.
 * The static TurnedOff set and Console.Out are process-wide, so the tests that change them restore
 * them in finally blocks.
 */
using System.Diagnostics;
using System.Resources;
using NationalInstruments.Hosting;
using NationalInstruments.InstrumentFramework;
using NationalInstruments.InstrumentFramework.Plugins;
using NationalInstruments.InstrumentFramework.Vna;
using NationalInstruments.ProjectExplorer;
using NationalInstruments.Restricted.FeatureToggles;
using NationalInstruments.SoftFrontPanel.Design;
using NationalInstruments.SourceModel.Envoys;
using Xunit;

// One class, so that the tests that turn a toggle off or read the host's output never run at once.
public class PluginTests
{
    /// <summary>
    /// Identifier of the unified document type, used both to pick its metadata and to look up its
    /// envoy services.
    /// </summary>
    private const string UnifiedDocumentType = "NationalInstruments.InstrumentFramework.Vna.SourceModel.UnifiedTaskDocumentType";
    private readonly PluginHost _host = new PluginHost();
    private readonly DriverFactory _driverFactory = new DriverFactory();

    /// <summary>
    /// Sums the exports of all four contracts. With the toggle on, that is 1 factory + 1 panel + 2
    /// document types + 3 envoy factories = 7, and with it off 0, so every counted part is gated by
    /// the toggle.
    /// </summary>
    private static int VnaParts(PluginHost host) => host.GetExports<IInstrumentFactory>().Count() + host.GetExports<ISoftFrontPanel>().Count()
        + host.GetExports<object>(PluginHost.DocumentTypeContract).Count() + host.GetExports<object>(PluginHost.EnvoyServiceFactoryContract).Count();

    /// <summary>
    /// Goes through the same document-type, panel and factory path as the example, with the shared
    /// driver factory so its validator and server can be checked.
    /// </summary>
    private IInstrument NewInstrument() => _host.NewUnifiedDocument(new InstrumentConstructorParameters { DriverFactory = _driverFactory, Server = "localhost" });

    [Fact]
    public void VnaToggleIsExposedOnAndComposesAllSevenParts()
    {
        Assert.Contains(PluginHost.Toggles, t => t.Name == "InstrumentFramework.Vna.FeatureToggle.VnaInstrument");
        // True only because the toggle is exposed as Released and no test has left it in
        // TurnedOff.
        Assert.True(IFVnaFeatureToggles.IsVnaInstrumentEnabled);
        Assert.Equal(7, VnaParts(_host));
    }

    [Fact]
    public void VnaToggleTurnedOffComposesNoVnaPart()
    {
        // TurnedOff is static and read by every host, and Clear empties it entirely, so later
        // tests see the toggle on again.
        PluginHost.TurnedOff.Add(IFVnaFeatureToggles.VnaInstrument);
        try
        {
            Assert.False(IFVnaFeatureToggles.IsVnaInstrumentEnabled);
            // A host built after the toggle was turned off is used, so the result does not rest on
            // whether _host, built earlier, would see the change.
            Assert.Equal(0, VnaParts(new PluginHost()));
        }
        finally { PluginHost.TurnedOff.Clear(); }
    }

    [Fact]
    public void InstrumentFactoryIsExportedWithItsMetadata()
    {
        var metadata = _host.GetExports<IInstrumentFactory>().Single().Metadata;
        // Name, Description and Category are read from string properties by key, and the weight is
        // a boxed double compared with 0.1437.
        Assert.Equal(new object[] { "NationalInstruments.InstrumentFramework.Vna", "VNA", "Vector network analyzer", "Network", 0.1437 },
            new[] { "UnlocalizedName", "Name", "Description", "Category", "Weight" }.Select(k => metadata[k]));
        Assert.Equal(("resources/images/vna_16x16.png", "resources/ninegridimages/vna_255x100.xml"), (metadata["SmallImage"], metadata["LargeImage"]));
    }

    [Fact]
    public void CreateInstrumentInitializesAnRFSigAnDriverFactoryWithTheServer()
    {
        var instrument = _host.GetExports<IInstrumentFactory>().Single().Value.CreateInstrument(new InstrumentConstructorParameters { DriverFactory = _driverFactory, Server = "server" });
        // Shows that CreateInstrument called Initialize on the driver factory with the given
        // server.
        Assert.Equal("server", _driverFactory.Server);
        Assert.Equal("Instrument", instrument.GetType().Name);
    }

    /// <summary>
    /// Implements only the base IDriverFactory, which has no Initialize, so the factory must create
    /// the instrument without initializing it.
    /// </summary>
    private sealed class OtherDriverFactory : IDriverFactory
    {
        public NationalInstruments.Utility.INameValidator CreateNameValidator() => null;
    }

    [Fact]
    public void CreateInstrumentHandsAnyOtherDriverFactoryOnUntouched()
    {
        var instrument = _host.GetExports<IInstrumentFactory>().Single().Value.CreateInstrument(new InstrumentConstructorParameters { DriverFactory = new OtherDriverFactory(), Server = "server" });
        Assert.Equal("Instrument", instrument.GetType().Name);
    }

    [Fact]
    public void StartBuildsTheMementoAndTheOperations()
    {
        var instrument = NewInstrument();
        // Devices is an array built once, so the memento must hold these same instances for the
        // element-wise comparison to pass; DeviceInformation has no Equals override.
        var deviceManager = new DeviceManager("VNA1", "VNA2");
        instrument.Start(deviceManager);
        Assert.Equal("VNA", instrument.Memento.DisplayName);
        Assert.Equal(deviceManager.Devices, instrument.Memento.Devices);
        // The memento's validator must be the very instance the driver factory's
        // CreateNameValidator hands out.
        Assert.Same(_driverFactory.NameValidator, instrument.Memento.NameValidator);
        // The instrument itself serves as the query service and as both observers.
        Assert.Same(instrument, instrument.Memento.InstrumentServices);
        Assert.Same(instrument, instrument.Operations.MonitorModeChangeObserver);
        Assert.Same(instrument, instrument.Operations.ConnectionStatusChangeObserver);
    }

    [Fact]
    public void ViewModelHasItsHeaderAndACalibrationMenuPerDevice()
    {
        var viewModel = NewInstrument().CreateInstrumentViewModel(_host);
        Assert.Equal(("VNA", "NationalInstruments.InstrumentFramework.Vna", false), (viewModel.HeaderTitle, viewModel.UnlocalizedInstrumentName, viewModel.AllowPersonalitySelection));
        var menu = new MenuBuilder();
        // With a previous weight of 0 the History item also sits at weight 0.0.
        viewModel.AddDeviceMenu(new DeviceInformation("VNA1"), menu, 0);
        var group = Assert.Single(menu.Items);
        Assert.Equal("Hardware Calibration", group.Header);
        var history = Assert.Single(group.Items);
        Assert.Equal(("History", 0.0), (history.Header, history.Weight));
    }

    [Fact]
    public void CalibrationGroupFollowsThePreviousWeightAndHistoryActsOnItsOwnDevice()
    {
        var viewModel = NewInstrument().CreateInstrumentViewModel(_host);
        var first = new MenuBuilder();
        var second = new MenuBuilder();
        // A previous weight of 2.5 puts the calibration group at 3.5 and returns 3.5, which is
        // then passed on for the second device.
        var weight = viewModel.AddDeviceMenu(new DeviceInformation("VNA1"), first, 2.5);
        Assert.Equal(3.5, weight);
        Assert.Equal(3.5, first.Items.Single().Weight);
        viewModel.AddDeviceMenu(new DeviceInformation("VNA2"), second, weight);
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try { second.Items.Single().Items.Single().Command.Execute(null); } finally { Console.SetOut(console); }
        Assert.Contains("calibration history of VNA2", output.ToString());
        // Proves each device's command is bound to its own device rather than to the first one.
        Assert.DoesNotContain("VNA1", output.ToString());
    }

    [Fact]
    public void AssemblyHoldsTheImagesAndTheCompiledHeaderView()
    {
        var assembly = typeof(InstrumentFactory).Assembly;
        // WPF keeps the compiled resources in the assembly's .g.resources stream, keyed by
        // lower-case paths. A missing stream gives null here and makes the ResourceReader
        // constructor throw.
        using var reader = new ResourceReader(assembly.GetManifestResourceStream("NationalInstruments.InstrumentFramework.Vna.Plugin.g.resources")!);
        var names = reader.Cast<System.Collections.DictionaryEntry>().Select(e => (string)e.Key);
        // The assembly's resource names are passed as the superset, so all five listed entries
        // must be present while other resources are allowed.
        Assert.Subset(names.ToHashSet(), new HashSet<string> { "resources/images/vna_16x16.png", "resources/images/vna_32x32.png",
            "resources/ninegridimages/vna_24x24.xml", "resources/ninegridimages/vna_255x100.xml", "internal/customheaderview.baml" });
    }

    [Fact]
    public void SoftFrontPanelIsExportedUnderTheInstrumentName()
    {
        // NewUnifiedDocument matches this panel name against the factory's UnlocalizedName, so the
        // two must stay equal.
        Assert.Equal(InstrumentFactory.UnlocalizedInstrumentName, _host.GetExports<ISoftFrontPanel>().Single().Value.Name);
    }

    [Fact]
    public void DocumentTypesAreExportedWithTheirMetadata()
    {
        var metadata = _host.GetExports<object>(PluginHost.DocumentTypeContract).Select(e => e.Metadata).ToList();
        Assert.Contains(metadata, m => (string)m["Identifier"] == InstrumentFactory.UnlocalizedInstrumentName);
        var unified = Assert.Single(metadata, m => (string)m["Identifier"] == UnifiedDocumentType);
        // Only the unified document type is checked for its name, ".sfp" extension and default
        // file name.
        Assert.Equal(("VNA", ".sfp", "VNA"), (unified["Name"], unified["FileExtension"], unified["DefaultFileName"]));
    }

    [Fact]
    public void NewUnifiedDocumentLeadsThroughTheSoftFrontPanelToTheInstrumentFactory()
    {
        var documentType = _host.GetExports<object>(PluginHost.DocumentTypeContract).Select(e => e.Value).OfType<NationalInstruments.InstrumentFramework.Document.SourceModel.BaseUnifiedTaskDocumentType>().Single();
        // The default panel name is the link from the document type to the panel and then to the
        // factory.
        Assert.Equal(InstrumentFactory.UnlocalizedInstrumentName, documentType.DefaultSoftFrontPanelName);
        Assert.Equal("Instrument", NewInstrument().GetType().Name);
    }

    [Fact]
    public void EnvoyServicesAttachToTheirDocumentTypes()
    {
        // The document type keyed by the instrument name has exactly one envoy factory. In each
        // services array, the ServiceType comes first and then the ProvidedInterface, which sets
        // the order of the pair asserted for the unified type.
        Assert.Equal(new[] { typeof(IInitializeEnvoy) }, _host.EnvoyServices(InstrumentFactory.UnlocalizedInstrumentName).Single().Services);
        var unified = _host.EnvoyServices(UnifiedDocumentType).Select(e => e.Services).ToList();
        Assert.Contains(new[] { typeof(IInitializeEnvoy) }, unified);
        Assert.Contains(new[] { typeof(IProjectItemInfo), typeof(IProjectItemProvideContextMenuItems) }, unified);
    }

    [Fact]
    public void EachEnvoyFactoryBindsToAnExportedDocumentType()
    {
        var identifiers = _host.GetExports<object>(PluginHost.DocumentTypeContract).Select(e => e.Metadata["Identifier"]).ToList();
        // An envoy factory bound to an identifier that no document type exports would fail here.
        Assert.All(_host.GetExports<object>(PluginHost.EnvoyServiceFactoryContract), e => Assert.Contains(e.Metadata["BindsToModelDefinitionType"], identifiers));
    }

    [Fact]
    public void AssemblyVersionsComeFromLansaRel()
    {
        var assembly = typeof(InstrumentFactory).Assembly;
        // FileVersionInfo reads the version resource of the file on disk, which is where the file
        // and product versions set in AssemblyInfo appear.
        var version = FileVersionInfo.GetVersionInfo(assembly.Location);
        Assert.Equal(("24.0.0.0", "24.0.0.49505", "2024 Q1"), (assembly.GetName().Version!.ToString(), version.FileVersion, version.ProductVersion));
    }
}
