/*
 * Partial class pairing a WPF UserControl with its XAML. The constructor only calls
 * InitializeComponent to build that markup.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Curve
{
    /// <summary>
    /// Interaction logic for WireframeCurveSliceAlongCurveManagerView.xaml
    /// </summary>
    public partial class WireframeCurveSliceAlongCurveManagerView : UserControl
    {
        public WireframeCurveSliceAlongCurveManagerView()
        {
            InitializeComponent();
        }
    }
}
