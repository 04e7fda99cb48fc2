using System.Windows.Controls;

namespace ZENVEVEL.UI.Arc {
  /// <summary>
  /// Interaction logic for WireframeArcTangentManagerView.xaml
  /// </summary>
  public partial class WireframeArcTangentManagerView : UserControl {
    /// <summary>
    /// InitializeComponent creates MethodComboBox and the radius, diameter and sweep boxes; they
    /// are null before.
    /// </summary>
    public WireframeArcTangentManagerView() {
      InitializeComponent();
    }
  }
}
