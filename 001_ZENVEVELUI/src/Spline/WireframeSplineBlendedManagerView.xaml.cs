/*
 * Partial WPF UserControl. The constructor builds the control's XAML content through
 * InitializeComponent and defines nothing else.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Spline
{
    /// <summary>
    /// Interaction logic for WireframeSplineBlendedManagerView.xaml
    /// </summary>
    public partial class WireframeSplineBlendedManagerView : UserControl
    {
        public WireframeSplineBlendedManagerView()
        {
            InitializeComponent();
        }
    }
}
