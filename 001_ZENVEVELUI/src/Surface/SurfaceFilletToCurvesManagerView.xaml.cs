/*
 * Code-behind for a WPF user control; its constructor does nothing except build the XAML-defined
 * content.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceFilletToCurvesManagerView.xaml
    /// </summary>
    public partial class SurfaceFilletToCurvesManagerView : UserControl
    {
        public SurfaceFilletToCurvesManagerView()
        {
            // Builds the control tree from the markup, so it must precede any element access.
            InitializeComponent();
        }
    }
}
