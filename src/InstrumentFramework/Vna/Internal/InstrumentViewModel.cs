/*
 * View model for the Vna instrument panel. It supplies the header title and unlocalized name,
 * turns off personality selection and builds the custom header section. Each device's calibration
 * menu gets a single hardware calibration group holding a History entry.
 */
using System.Windows;
using NationalInstruments.Composition;
using NationalInstruments.InstrumentFramework.Controls.Menu;
using NationalInstruments.InstrumentFramework.RFSigAn.Internal;

namespace NationalInstruments.InstrumentFramework.Vna.Internal;

internal sealed class InstrumentViewModel : BaseInstrumentViewModel
{
    public InstrumentViewModel(IRFAnalyzerInstrument instrument, ICompositionHost host)
      : base(instrument, host)
    {
    }

    public override string HeaderTitle
    {
      get
      {
        return NationalInstruments.InstrumentFramework.Vna.Resources.Strings.Vna;
      }
    }

    public override string UnlocalizedInstrumentName
    {
      get
      {
        // Must equal InstrumentFactory.UnlocalizedInstrumentName, which holds the same literal.
        return "NationalInstruments.InstrumentFramework.Vna";
      }
    }

    public override bool AllowPersonalitySelection
    {
      get
      {
        return false;
      }
    }

    public override FrameworkElement CreateHeaderPanelCustomSection()
    {
      // Each call creates a new view and a new header view model bound to this instance.
      return new CustomHeaderView(new BaseInstrumentHeaderViewModel(this));
    }

    protected override void AddDeviceSpecificCalibrationMenu(IDeviceInformation deviceInformation, IMenuBuilder builder, ref double previousWeight)
    {
      // Because previousWeight is passed by ref, the pre-increment is visible to the caller. For
      // example, 3.0 coming in places the group at 4.0, and the caller continues from 4.0.
      using (builder.AddMenuGroup(MenuItemFactory.CreateMenuItem(NationalInstruments.InstrumentFramework.Resources.Strings.HardwareCalibration, ++previousWeight)))
      {
        // The History item sits at weight 0.0 inside the group and runs the hardware calibration
        // command for this device.
        builder.AddMenu(MenuItemFactory.CreateMenuItem(this.GetHardwareCalibrationCommand(deviceInformation), NationalInstruments.InstrumentFramework.RF.Resources.Strings.History, 0.0, null));
      }
    }
}
