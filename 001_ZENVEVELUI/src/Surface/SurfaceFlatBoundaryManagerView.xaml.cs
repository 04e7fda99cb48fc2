/*
 * Code-behind of a WPF user control whose single constructor just loads its XAML content.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceFlatBoundaryManagerView.xaml
    /// </summary>
    public partial class SurfaceFlatBoundaryManagerView : UserControl
    {
        public SurfaceFlatBoundaryManagerView()
        {
            // Creates and attaches the markup's elements, so named fields exist afterward.
            InitializeComponent();
        }
    }
}
