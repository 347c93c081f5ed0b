/*
 * Instrument state holder whose only role is to give the Vna instrument its own memento type.
 */
using System.Collections.Generic;
using NationalInstruments.Core;
using NationalInstruments.InstrumentFramework.RFSigAn;
using NationalInstruments.InstrumentFramework.RFSigAn.Internal;
using NationalInstruments;
using NationalInstruments.Utility;

namespace NationalInstruments.InstrumentFramework.Vna.Internal;

/// <summary>
/// Adds nothing to BaseInstrumentMemento, but it is what closes BaseInstrument and
/// InstrumentOperations over a Vna-specific type.
/// </summary>
internal sealed class InstrumentMemento : BaseInstrumentMemento
{
     /// <summary>
     /// Passes every argument to the base in the same order, with Instrument supplying itself as
     /// instrumentServices.
     /// </summary>
     public InstrumentMemento(string displayName, IDeviceManager deviceManager, IEnumerable<IDeviceInformation> devices, IChannelQueueManager channelQueueManager, IDriverAttributeFactory driverAttributeFactory, INameValidator nameValidator, IModeManager modeManager, IRepeatedAttributeSourceManager repeatedAttributeSourceManager, IQueryService instrumentServices)
    : base(displayName, deviceManager, devices, channelQueueManager, driverAttributeFactory, nameValidator, modeManager, repeatedAttributeSourceManager, instrumentServices)
    {
    }
}
