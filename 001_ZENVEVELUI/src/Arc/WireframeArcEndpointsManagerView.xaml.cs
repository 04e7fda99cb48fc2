using System.Windows.Controls;

namespace ZENVEVEL.UI.Arc {
  /// <summary>
  /// Interaction logic for WireframeArcEndpointsManagerView.xaml
  /// </summary>
  public partial class WireframeArcEndpointsManagerView : UserControl {
    /// <summary>
    /// InitializeComponent must run first; RadiusEvaluatorBox and DiameterEvaluatorBox stay null
    /// until it does.
    /// </summary>
    public WireframeArcEndpointsManagerView() {
      InitializeComponent();
    }
  }
}
