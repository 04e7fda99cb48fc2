/*
 * WPF user control code-behind with no logic of its own beyond loading its XAML layout.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceFilletToPlaneManagerView.xaml
    /// </summary>
    public partial class SurfaceFilletToPlaneManagerView : UserControl
    {
        public SurfaceFilletToPlaneManagerView()
        {
            // Parses the associated markup into child elements and assigns the named fields.
            InitializeComponent();
        }
    }
}
