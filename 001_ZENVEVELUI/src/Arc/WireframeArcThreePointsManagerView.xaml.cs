using System.Windows.Controls;

namespace ZENVEVEL.UI.Arc {
  /// <summary>
  /// Interaction logic for WireframeArcThreePointsManagerView.xaml
  /// </summary>
  public partial class WireframeArcThreePointsManagerView : UserControl {
    /// <summary>
    /// InitializeComponent loads the XAML; the layout is an empty Grid with no named fields.
    /// </summary>
    public WireframeArcThreePointsManagerView() {
      InitializeComponent();
    }
  }
}
