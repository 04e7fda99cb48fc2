/*
 * Partial WPF UserControl. Its constructor runs InitializeComponent to load the XAML half of the
 * class and does nothing else.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceTrimToPlaneManagerView.xaml
    /// </summary>
    public partial class SurfaceTrimToPlaneManagerView : UserControl
    {
        public SurfaceTrimToPlaneManagerView()
        {
            InitializeComponent();
        }
    }
}
