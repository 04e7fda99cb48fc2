/*
 * Code-behind for a WPF UserControl. The constructor only calls InitializeComponent to load the
 * XAML layout.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Helix
{
    /// <summary>
    /// Interaction logic for WireframeHelixManagerView.xaml
    /// </summary>
    public partial class WireframeHelixManagerView : UserControl
    {
        public WireframeHelixManagerView()
        {
            InitializeComponent();
        }
    }
}
