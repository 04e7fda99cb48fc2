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
        /// InitializeComponent creates Endpoint1CheckBox and Endpoint2CheckBox; they are null
        /// before it runs.
        /// </summary>
        public WireframeSplineModifyManagerView()
        {
            InitializeComponent();
        }
    }
}
