/*
 * WPF user control whose visible content and layout are declared in its XAML markup.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceReflowUVManagerView.xaml
    /// </summary>
    public partial class SurfaceReflowUVManagerView : UserControl
    {
        public SurfaceReflowUVManagerView()
        {
            // Builds the control tree from that XAML; without this call the view shows nothing.
            this.InitializeComponent();
        }
    }
}
