/*
 * Code-behind for a WPF UserControl. The constructor's only job is InitializeComponent, which
 * loads the matching XAML.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Ellipse
{
    /// <summary>
    /// Interaction logic for WireframeEllipseManagerView.xaml
    /// </summary>
    public partial class WireframeEllipseManagerView : UserControl
    {
        public WireframeEllipseManagerView()
        {
            InitializeComponent();
        }
    }
}
