// The host's part for one run: composes the plug-in, opens a new unified VNA document, starts the instrument and builds its menus.
using NationalInstruments.Hosting;
using NationalInstruments.InstrumentFramework;
using NationalInstruments.InstrumentFramework.Plugins;
using NationalInstruments.SoftFrontPanel.Design;

// Reads the command line as device names, with each "--off NAME" pair turning that feature toggle
// off before any host is built, then lists the toggles and every composed export with its
// metadata. When an instrument factory was composed, it opens the unified document, starts it on
// the remaining device names and prints how the memento and operations are wired. It then builds
// one calibration menu per device and runs each item's command, passing the weight each device
// returns on as the next device's starting weight.
var devices = args.ToList();
// Each pass removes an --off and the name after it, so the arguments ["VNA1", "--off", "X",
// "VNA2"] leave TurnedOff = {X} and devices = ["VNA1", "VNA2"]. An --off with nothing after it
// throws when devices[i + 1] is read.
for (int i; (i = devices.IndexOf("--off")) >= 0; devices.RemoveRange(i, 2))
    PluginHost.TurnedOff.Add(devices[i + 1]);
// A toggle shows as on only while it is Released and not named in TurnedOff.
foreach (var toggle in PluginHost.Toggles)
    Console.WriteLine($"feature toggle {toggle.Name} ({toggle.Description}): {(PluginHost.IsToggleOn(toggle.Name) ? "on" : "off")}");

var host = new PluginHost();
// A missing key shows as "-", so metadata holding only Name gives "UnlocalizedName: -, Name: VNA,
// ..." for the factory keys.
string Show(IDictionary<string, object> metadata, params string[] keys) => string.Join(", ", keys.Select(k => $"{k}: {(metadata.TryGetValue(k, out var v) ? v : "-")}"));
// The list is built once because it is printed here and counted below to decide whether to go on.
var factories = host.GetExports<IInstrumentFactory>().ToList();
foreach (var factory in factories)
    Console.WriteLine("instrument factory: " + Show(factory.Metadata, "UnlocalizedName", "Name", "Description", "Category", "SmallImage", "LargeImage", "Weight"));
foreach (var panel in host.GetExports<ISoftFrontPanel>())
    Console.WriteLine("soft front panel: " + panel.Value.Name);
foreach (var documentType in host.GetExports<object>(PluginHost.DocumentTypeContract))
{
    Console.WriteLine("document type: " + Show(documentType.Metadata, "Identifier", "Name", "FileTypeName", "FileExtension", "DefaultFileName"));
    foreach (var (factory, services) in host.EnvoyServices((string)documentType.Metadata["Identifier"]))
        Console.WriteLine($"  envoy service factory {factory.GetType().Name} provides {string.Join(", ", services.Select(s => s.Name))}");
}
// The VNA toggle gates the instrument factory, so an empty list is read as that toggle being off.
if (factories.Count == 0)
{
    Console.WriteLine("No VNA part was composed: the VNA feature toggle is off.");
    return;
}

var driverFactory = new DriverFactory();
var instrument = host.NewUnifiedDocument(new InstrumentConstructorParameters { DriverFactory = driverFactory, Server = "localhost" });
Console.WriteLine($"new unified VNA document: {instrument.GetType().FullName}; driver factory initialized with server {driverFactory.Server}");
// Start is what fills Memento and Operations, so they are read only after it. The devices are the
// arguments left once the --off pairs were taken out.
instrument.Start(new DeviceManager(devices.ToArray()));
var memento = instrument.Memento;
// Both checks compare references, so they are true only when the memento holds the very validator
// and instrument instances.
Console.WriteLine($"memento: {memento.DisplayName}, devices [{string.Join(", ", memento.Devices)}], driver factory's name validator: {memento.NameValidator == driverFactory.NameValidator}, query service is the instrument: {memento.InstrumentServices == instrument}");
Console.WriteLine($"operations: both observers are the instrument: {instrument.Operations.MonitorModeChangeObserver == instrument && instrument.Operations.ConnectionStatusChangeObserver == instrument}");
var viewModel = instrument.CreateInstrumentViewModel(host);
Console.WriteLine($"view model: header {viewModel.HeaderTitle}, {viewModel.UnlocalizedInstrumentName}, personality selection allowed: {viewModel.AllowPersonalitySelection}");
// Each device's menu starts at the weight the previous device returned; the tests show a previous
// weight of 2.5 giving a group at 3.5 and a returned 3.5.
double weight = 0;
foreach (var device in memento.Devices)
{
    var menu = new MenuBuilder();
    weight = viewModel.AddDeviceMenu(device, menu, weight);
    foreach (var group in menu.Items)
    {
        Console.WriteLine($"{device.Name} menu group {group.Header} at weight {group.Weight}");
        foreach (var item in group.Items)
        {
            Console.WriteLine($"  item {item.Header} at weight {item.Weight}");
            // The History command writes the calibration-history line for the device it was built
            // for.
            item.Command.Execute(null);
        }
    }
}
