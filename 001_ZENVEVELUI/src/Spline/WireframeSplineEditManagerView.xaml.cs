/*
 * Code-behind for an edit manager user control; the constructor only loads its paired XAML through
 * InitializeComponent.
 */
namespace ZENVEVEL.UI.Spline
{
    /// <summary>
    /// Interaction logic for WireframeSplineEditManagerView.xaml
    /// </summary>
    public partial class WireframeSplineEditManagerView : System.Windows.Controls.UserControl
    {
        public WireframeSplineEditManagerView()
        {
            this.InitializeComponent();
        }
    }
}
