// Stand-in for the host program's part: composes the plug-in under its feature toggles, opens documents, starts instruments and builds menus.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using NationalInstruments.Composition;
using NationalInstruments.Core;
using NationalInstruments.FeatureToggles;
using NationalInstruments.InstrumentFramework;
using NationalInstruments.InstrumentFramework.Controls.Menu;
using NationalInstruments.InstrumentFramework.Document.SourceModel;
using NationalInstruments.InstrumentFramework.Plugins;
using NationalInstruments.InstrumentFramework.RFSigAn.Internal;
using NationalInstruments.SoftFrontPanel.Design;
using NationalInstruments.Utility;

namespace NationalInstruments.Hosting
{
    public sealed class PluginHost : ICompositionHost
    {
        public const string DocumentTypeContract = "DocumentType";
        public const string EnvoyServiceFactoryContract = "EnvoyServiceFactory";
        public static readonly ISet<string> TurnedOff = new HashSet<string>();
        private static readonly Type[] Types = LoadableTypes();
        private readonly CompositionContainer _container;

        public PluginHost() => _container = new CompositionContainer(new FilteredCatalog(new TypeCatalog(Types), part => !part.Metadata.TryGetValue("RequiredFeatureToggle", out var toggle) || IsToggleOn((string)toggle)));

        public static IEnumerable<ExposeFeatureToggleAttribute> Toggles => Types.Where(t => t.IsDefined(typeof(ExportFeatureTogglesAttribute), false)).SelectMany(t => t.GetCustomAttributes<ExposeFeatureToggleAttribute>());

        public static bool IsToggleOn(string name) => !TurnedOff.Contains(name) && Toggles.Any(t => t.Name == name && t.Readiness == CodeReadiness.Released);

        public static string Lookup(Type type, string key) => (string)type.GetProperty(key, BindingFlags.Public | BindingFlags.Static).GetValue(null);

        public IEnumerable<Lazy<T, IDictionary<string, object>>> GetExports<T>(string contractName = null) => _container.GetExports<T, IDictionary<string, object>>(contractName);

        public IInstrument NewUnifiedDocument(InstrumentConstructorParameters parameters)
        {
            var documentType = GetExports<object>(DocumentTypeContract).Select(e => e.Value).OfType<BaseUnifiedTaskDocumentType>().First();
            var panel = GetExports<ISoftFrontPanel>().First(p => p.Value.Name == documentType.DefaultSoftFrontPanelName).Value;
            return GetExports<IInstrumentFactory>().First(f => (string)f.Metadata["UnlocalizedName"] == panel.Name).Value.CreateInstrument(parameters);
        }

        public IEnumerable<(object Factory, Type[] Services)> EnvoyServices(string identifier) => GetExports<object>(EnvoyServiceFactoryContract)
            .Where(e => (string)e.Metadata["BindsToModelDefinitionType"] == identifier)
            .Select(e => (e.Value, new[] { "ServiceType", "ProvidedInterface" }.Where(e.Metadata.ContainsKey).Select(k => (Type)e.Metadata[k]).ToArray()));

        private static Type[] LoadableTypes()
        {
            try { return typeof(PluginHost).Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }
    }

    public sealed class DeviceInformation : IDeviceInformation
    {
        public DeviceInformation(string name) => Name = name;
        public string Name { get; }
        public override string ToString() => Name;
    }

    public sealed class DeviceManager : IDeviceManager
    {
        public DeviceManager(params string[] names) => Devices = names.Select(n => new DeviceInformation(n)).ToArray();
        public IEnumerable<IDeviceInformation> Devices { get; }
    }

    public sealed class DriverFactory : InstrumentFramework.RFSigAn.IDriverFactory
    {
        public object Server { get; private set; }
        public INameValidator NameValidator { get; } = new Validator();
        public void Initialize(object server) => Server = server;
        public INameValidator CreateNameValidator() => NameValidator;
        private sealed class Validator : INameValidator { }
    }

    public sealed class MenuBuilder : IMenuBuilder, IDisposable
    {
        private MenuItem _group;
        public List<MenuItem> Items { get; } = new List<MenuItem>();

        public IDisposable AddMenuGroup(MenuItem group)
        {
            AddMenu(group);
            _group = group;
            return this;
        }

        public void AddMenu(MenuItem item) => (_group?.Items ?? Items).Add(item);
        public void Dispose() => _group = null;
    }
}
