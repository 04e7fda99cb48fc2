/*
 * Code-behind for a WPF user control; everything visible comes from the paired XAML file at
 * construction.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceFilletToSurfacesManagerView.xaml
    /// </summary>
    public partial class SurfaceFilletToSurfacesManagerView : UserControl
    {
        public SurfaceFilletToSurfacesManagerView()
        {
            // Instantiates the markup's elements; code touching named children belongs after this
            // call.
            InitializeComponent();
        }
    }
}
