/*
 * WPF code-behind for a UserControl. Its constructor only runs InitializeComponent, which loads
 * the paired XAML layout.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Curve
{
    /// <summary>
    /// Interaction logic for WireframeCurveIntersectionManagerView.xaml
    /// </summary>
    public partial class WireframeCurveIntersectionManagerView : UserControl
    {
        public WireframeCurveIntersectionManagerView()
        {
            InitializeComponent();
        }
    }
}
