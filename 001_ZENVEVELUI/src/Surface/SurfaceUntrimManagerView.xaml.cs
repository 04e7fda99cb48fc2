/*
 * Partial class for a WPF UserControl. The constructor loads its XAML markup with
 * InitializeComponent and adds no logic.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceUntrimManagerView.xaml
    /// </summary>
    public partial class SurfaceUntrimManagerView : UserControl
    {
        public SurfaceUntrimManagerView()
        {
            InitializeComponent();
        }
    }
}
