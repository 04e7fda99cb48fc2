/*
 * Partial class behind a WPF UserControl. The constructor loads its XAML layout through
 * InitializeComponent and keeps no state.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceOverflowUVManagerView.xaml
    /// </summary>
    public partial class SurfaceOverflowUVManagerView : UserControl
    {
        public SurfaceOverflowUVManagerView()
        {
            InitializeComponent();
        }
    }
}
