/*
 * Code-behind for a WPF user control; its constructor only loads the layout declared in XAML.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Arc {
  /// <summary>
  /// Interaction logic for WireframeArcPolarEndpointsManagerView.xaml
  /// </summary>
  public partial class WireframeArcPolarEndpointsManagerView : UserControl {
    public WireframeArcPolarEndpointsManagerView() {
      // Builds the XAML-defined visual tree; without it the control renders empty.
      InitializeComponent();
    }
  }
}
