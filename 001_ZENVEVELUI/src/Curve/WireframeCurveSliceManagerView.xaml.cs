/*
 * Code-behind for a WPF UserControl whose only behaviour is loading its XAML layout through
 * InitializeComponent in the constructor.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Curve
{
    /// <summary>
    /// Interaction logic for WireframeCurveSliceManagerView.xaml
    /// </summary>
    public partial class WireframeCurveSliceManagerView : UserControl
    {
        public WireframeCurveSliceManagerView()
        {
            InitializeComponent();
        }
    }
}
