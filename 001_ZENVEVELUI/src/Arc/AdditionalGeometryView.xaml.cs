using System.Windows;
using System.Windows.Controls;

namespace ZENVEVEL.UI.Arc {
  /// <summary>
  /// Interaction logic for AdditionalGeometryView.xaml
  /// </summary>
  public partial class AdditionalGeometryView : UserControl {
    /// <summary>
    /// InitializeComponent loads the XAML; the control holds only an empty Grid, so nothing else
    /// exists.
    /// </summary>
    public AdditionalGeometryView() {
      InitializeComponent();
    }

  }
}
