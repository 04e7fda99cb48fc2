/*
 * Code-behind for a WPF UserControl. The constructor runs InitializeComponent so the XAML-defined
 * elements exist once the object is created.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Rectangle
{
    /// <summary>
    /// Interaction logic for WireframeRectangularShapesManagerView.xaml
    /// </summary>
    public partial class WireframeRectangularShapesManagerView : UserControl
    {
        public WireframeRectangularShapesManagerView()
        {
            InitializeComponent();
        }
    }
}
