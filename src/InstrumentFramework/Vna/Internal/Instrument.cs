/*
 * Vna instrument built on the shared RFSigAn base class, which calls these overrides for its
 * display name, view model, memento and operations object. The memento is seeded with the
 * preferred devices and the driver factory's name validator. The operations object is wired back
 * to this instance so that mode and connection changes reach it.
 */
using System.Collections.Generic;
using NationalInstruments.Composition;
using NationalInstruments.Core;
using NationalInstruments.InstrumentFramework.Vna.Resources;
using NationalInstruments.InstrumentFramework.RFSigAn.Internal;
using NationalInstruments.InstrumentFramework.Debug;

namespace NationalInstruments.InstrumentFramework.Vna.Internal;

internal sealed class Instrument : BaseInstrument<InstrumentMemento>
{
    public Instrument(InstrumentConstructorParameters parameters)
      : base(parameters)
    {
    }

    protected override string DisplayName
    {
        get
        {
            // Both the memento name and the panel header title come from the same localized
            // string.
            return Strings.Vna;
        }
    }

    public override IInstrumentViewModel CreateInstrumentViewModel(ICompositionHost host)
    {
      return new InstrumentViewModel(this, host);
    }

    protected override InstrumentMemento CreateInstrumentMemento(IDeviceManager deviceManager, IChannelQueueManager channelQueueManager, IDriverAttributeFactory driverAttributeFactory)
    {
      IEnumerable<IDeviceInformation> preferredDevices = GetPreferredDevices(deviceManager);
      // The instrument passes itself as the memento's query service, along with the base's mode
      // and repeated-attribute managers.
      return new InstrumentMemento(DisplayName, deviceManager, preferredDevices, channelQueueManager, driverAttributeFactory, DriverFactory.CreateNameValidator(), ModeManager, RepeatedAttributeSourceManager, this);
    }

    protected override IInstrumentOperations<InstrumentMemento, RFSigAn.IDriverOperations> CreateInstrumentOperations(IDriverFactory driverFactory, RFSigAn.IDriverOperations driverOperations, IInstrumentNotificationCollection notificationCollection)
    {
      InstrumentOperations<InstrumentMemento> instrumentOperations = new InstrumentOperations<InstrumentMemento>(driverFactory, driverOperations, notificationCollection, this, this.WorkSequencer);
      // Setting both observers to this instance routes mode changes and connection-status changes
      // raised by the operations object back into the instrument.
      instrumentOperations.MonitorModeChangeObserver = this;
      instrumentOperations.ConnectionStatusChangeObserver = this;
      return instrumentOperations;
    }
}
