/*
 * Code-behind for a curves manager user control; the constructor only loads its paired XAML
 * through InitializeComponent.
 */
namespace ZENVEVEL.UI.Spline
{
    /// <summary>
    /// Interaction logic for WireframeSplineCurvesManagerView.xaml
    /// </summary>
    public partial class WireframeSplineCurvesManagerView : System.Windows.Controls.UserControl
    {
        public WireframeSplineCurvesManagerView()
        {
            this.InitializeComponent();
        }
    }
}
