using System.Windows;
using System.Windows.Controls;

namespace ZENVEVEL.UI.Spline
{
    /// <summary>
    /// Interaction logic for WireframeSplineModifyManagerView.xaml
    /// </summary>
    public partial class WireframeSplineModifyManagerView : UserControl
    {
        /// <summary>
        /// The XAML for this view holds only an empty Grid, so it has no named elements yet.
        /// </summary>
        public WireframeSplineModifyManagerView()
        {
            InitializeComponent();
        }
    }
}
