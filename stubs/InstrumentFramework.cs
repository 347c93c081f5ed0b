// Stand-in for the host's instrument framework: instruments, drivers, view models, menus and strings.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using NationalInstruments.Composition;
using NationalInstruments.InstrumentFramework.Controls.Menu;
using NationalInstruments.InstrumentFramework.Debug;
using NationalInstruments.InstrumentFramework.Plugins;
using NationalInstruments.InstrumentFramework.RFSigAn.Internal;
using NationalInstruments.Utility;

namespace NationalInstruments.InstrumentFramework
{
    public interface IDriverFactory { INameValidator CreateNameValidator(); }

    public sealed class InstrumentConstructorParameters
    {
        public IDriverFactory DriverFactory { get; set; }
        public object Server { get; set; }
    }

    public interface IDeviceInformation { string Name { get; } }

    public interface IInstrumentViewModel
    {
        string HeaderTitle { get; }
        string UnlocalizedInstrumentName { get; }
        bool AllowPersonalitySelection { get; }
        double AddDeviceMenu(IDeviceInformation device, IMenuBuilder builder, double previousWeight);
    }

    public interface IInstrumentPanelsInstrumentViewModel { }

    public class BaseInstrumentHeaderViewModel
    {
        public BaseInstrumentHeaderViewModel(IInstrumentPanelsInstrumentViewModel instrumentViewModel) { }
    }
}

namespace NationalInstruments.InstrumentFramework.Plugins
{
    public enum PanelPresentation { ShowModelNameInPanel }

    public enum ExpansionSupportType { FalseForAllLocations }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportInstrumentFactoryAttribute : ExportAttribute
    {
        public ExportInstrumentFactoryAttribute(string unlocalizedName, Type stringsType, string nameKey, string descriptionKey, string categoryKey, Type imagesType, string smallImage, string largeImage,
            bool arg9, bool arg10, double weight, PanelPresentation presentation, ExpansionSupportType expansion, bool arg14, bool arg15) : base(typeof(IInstrumentFactory))
        {
            (UnlocalizedName, SmallImage, LargeImage, Weight) = (unlocalizedName, smallImage, largeImage, weight);
            (Name, Description, Category) = (Hosting.PluginHost.Lookup(stringsType, nameKey), Hosting.PluginHost.Lookup(stringsType, descriptionKey), Hosting.PluginHost.Lookup(stringsType, categoryKey));
        }
        public string UnlocalizedName { get; }
        public string Name { get; }
        public string Description { get; }
        public string Category { get; }
        public string SmallImage { get; }
        public string LargeImage { get; }
        public double Weight { get; }
    }

    public interface IInstrumentFactory { IInstrument CreateInstrument(InstrumentConstructorParameters parameters); }

    public interface IInstrument
    {
        void Start(IDeviceManager deviceManager);
        BaseInstrumentMemento Memento { get; }
        IInstrumentOperations<BaseInstrumentMemento, RFSigAn.IDriverOperations> Operations { get; }
        IInstrumentViewModel CreateInstrumentViewModel(ICompositionHost host);
    }
}

namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    public interface IDriverFactory : InstrumentFramework.IDriverFactory { void Initialize(object server); }

    public interface IDriverOperations { }

    public interface IModeManager { }

    public interface IRepeatedAttributeSourceManager { }
}

namespace NationalInstruments.InstrumentFramework.Debug
{
    public interface IWorkSequencer { }
}

namespace NationalInstruments.InstrumentFramework.RFSigAn.Internal
{
    public interface IRFAnalyzerInstrument { }

    public interface IMonitorModeChangeObserver { }

    public interface IConnectionStatusChangeObserver { }

    public interface IDeviceManager { IEnumerable<IDeviceInformation> Devices { get; } }

    public interface IChannelQueueManager { }

    public interface IDriverAttributeFactory { }

    public interface IInstrumentNotificationCollection { }

    public class BaseInstrumentMemento
    {
        public BaseInstrumentMemento(string displayName, IDeviceManager deviceManager, IEnumerable<IDeviceInformation> devices, IChannelQueueManager channelQueueManager, IDriverAttributeFactory driverAttributeFactory,
            INameValidator nameValidator, IModeManager modeManager, IRepeatedAttributeSourceManager repeatedAttributeSourceManager, IQueryService instrumentServices)
            => (DisplayName, Devices, NameValidator, InstrumentServices) = (displayName, devices, nameValidator, instrumentServices);
        public string DisplayName { get; }
        public IEnumerable<IDeviceInformation> Devices { get; }
        public INameValidator NameValidator { get; }
        public IQueryService InstrumentServices { get; }
    }

    public interface IInstrumentOperations<out TMemento, out TDriverOperations>
    {
        IMonitorModeChangeObserver MonitorModeChangeObserver { get; }
        IConnectionStatusChangeObserver ConnectionStatusChangeObserver { get; }
    }

    public class InstrumentOperations<TMemento> : IInstrumentOperations<TMemento, IDriverOperations>
    {
        public InstrumentOperations(InstrumentFramework.IDriverFactory driverFactory, IDriverOperations driverOperations, IInstrumentNotificationCollection notificationCollection, IMonitorModeChangeObserver monitorModeChangeObserver, IWorkSequencer workSequencer)
            => MonitorModeChangeObserver = monitorModeChangeObserver;
        public IMonitorModeChangeObserver MonitorModeChangeObserver { get; set; }
        public IConnectionStatusChangeObserver ConnectionStatusChangeObserver { get; set; }
    }

    public abstract class BaseInstrument<TMemento> : IInstrument, IRFAnalyzerInstrument, IMonitorModeChangeObserver, IConnectionStatusChangeObserver, IQueryService where TMemento : BaseInstrumentMemento
    {
        protected BaseInstrument(InstrumentConstructorParameters parameters) => DriverFactory = parameters.DriverFactory;
        protected InstrumentFramework.IDriverFactory DriverFactory { get; }
        protected IModeManager ModeManager { get; }
        protected IRepeatedAttributeSourceManager RepeatedAttributeSourceManager { get; }
        protected IWorkSequencer WorkSequencer { get; }
        protected abstract string DisplayName { get; }
        public BaseInstrumentMemento Memento { get; private set; }
        public IInstrumentOperations<BaseInstrumentMemento, IDriverOperations> Operations { get; private set; }

        public void Start(IDeviceManager deviceManager)
        {
            var services = new HostServices();
            Memento = CreateInstrumentMemento(deviceManager, services, services);
            Operations = CreateInstrumentOperations(DriverFactory, services, services);
        }

        protected IEnumerable<IDeviceInformation> GetPreferredDevices(IDeviceManager deviceManager) => deviceManager.Devices;
        public abstract IInstrumentViewModel CreateInstrumentViewModel(ICompositionHost host);
        protected abstract TMemento CreateInstrumentMemento(IDeviceManager deviceManager, IChannelQueueManager channelQueueManager, IDriverAttributeFactory driverAttributeFactory);
        protected abstract IInstrumentOperations<TMemento, IDriverOperations> CreateInstrumentOperations(InstrumentFramework.IDriverFactory driverFactory, IDriverOperations driverOperations, IInstrumentNotificationCollection notificationCollection);

        private sealed class HostServices : IChannelQueueManager, IDriverAttributeFactory, IInstrumentNotificationCollection, IDriverOperations { }
    }

    public abstract class BaseInstrumentViewModel : IInstrumentViewModel, IInstrumentPanelsInstrumentViewModel
    {
        protected BaseInstrumentViewModel(IRFAnalyzerInstrument instrument, ICompositionHost host) { }
        public abstract string HeaderTitle { get; }
        public abstract string UnlocalizedInstrumentName { get; }
        public abstract bool AllowPersonalitySelection { get; }
        public abstract FrameworkElement CreateHeaderPanelCustomSection();
        protected abstract void AddDeviceSpecificCalibrationMenu(IDeviceInformation deviceInformation, IMenuBuilder builder, ref double previousWeight);

        public double AddDeviceMenu(IDeviceInformation device, IMenuBuilder builder, double previousWeight)
        {
            AddDeviceSpecificCalibrationMenu(device, builder, ref previousWeight);
            return previousWeight;
        }

        protected ICommand GetHardwareCalibrationCommand(IDeviceInformation deviceInformation) => new Command(() => Console.WriteLine($"Opening the calibration history of {deviceInformation.Name}"));

        private sealed class Command : ICommand
        {
            private readonly Action _execute;
            public Command(Action execute) => _execute = execute;
            public event EventHandler CanExecuteChanged { add { } remove { } }
            public bool CanExecute(object parameter) => true;
            public void Execute(object parameter) => _execute();
        }
    }
}

namespace NationalInstruments.InstrumentFramework.Controls.Menu
{
    public sealed class MenuItem
    {
        public MenuItem(string header, double weight, ICommand command) => (Header, Weight, Command) = (header, weight, command);
        public string Header { get; }
        public double Weight { get; }
        public ICommand Command { get; }
        public List<MenuItem> Items { get; } = new List<MenuItem>();
    }

    public interface IMenuBuilder
    {
        IDisposable AddMenuGroup(MenuItem group);
        void AddMenu(MenuItem item);
    }

    public static class MenuItemFactory
    {
        public static MenuItem CreateMenuItem(string header, double weight) => new MenuItem(header, weight, null);
        public static MenuItem CreateMenuItem(ICommand command, string header, double weight, object icon) => new MenuItem(header, weight, command);
    }
}

namespace NationalInstruments.InstrumentFramework.Resources
{
    public static class Strings { public static string HardwareCalibration => "Hardware Calibration"; }
}

namespace NationalInstruments.InstrumentFramework.RF.Resources
{
    public static class Strings { public static string History => "History"; }
}
