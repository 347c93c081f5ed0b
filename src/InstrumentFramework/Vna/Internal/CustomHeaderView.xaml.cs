/*
 * WPF header section that binds its markup to the header view model passed in by
 * InstrumentViewModel.CreateHeaderPanelCustomSection.
 */
using System.Windows;
using System.Windows.Controls;

namespace NationalInstruments.InstrumentFramework.Vna.Internal
{
  internal partial class CustomHeaderView : UserControl
  {
        public CustomHeaderView(BaseInstrumentHeaderViewModel viewModel)
        {
                this.InitializeComponent();
                base.DataContext = viewModel;
        }
  }
}
