/*
 * Code-behind for a WPF UserControl. InitializeComponent in the constructor builds the content
 * described by its XAML file.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfacePowerSurfaceManagerView.xaml
    /// </summary>
    public partial class SurfacePowerSurfaceManagerView : UserControl
    {
        public SurfacePowerSurfaceManagerView()
        {
            InitializeComponent();
        }
    }
}
