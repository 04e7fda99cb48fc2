using System.Windows.Controls;

namespace ZENVEVEL.UI.Arc {
  /// <summary>
  /// Interaction logic for WireframeArcPolarManagerView.xaml
  /// </summary>
  public partial class WireframeArcPolarManagerView : UserControl {
    /// <summary>
    /// InitializeComponent must run first; the four EvaluatorBox fields stay null until it does.
    /// </summary>
    public WireframeArcPolarManagerView() {
      InitializeComponent();
    }
  }
}
