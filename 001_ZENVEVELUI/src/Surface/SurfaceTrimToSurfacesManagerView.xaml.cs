/*
 * Code-behind for a WPF UserControl. The constructor only invokes InitializeComponent, which
 * builds the control from its XAML.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceTrimToSurfacesManagerView.xaml
    /// </summary>
    public partial class SurfaceTrimToSurfacesManagerView : UserControl
    {
        public SurfaceTrimToSurfacesManagerView()
        {
            InitializeComponent();
        }
    }
}
