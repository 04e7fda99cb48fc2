/*
 * WPF UserControl code-behind. Creating it only runs InitializeComponent to load the paired XAML.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceOffsetManagerView.xaml
    /// </summary>
    public partial class SurfaceOffsetManagerView : UserControl
    {
        public SurfaceOffsetManagerView()
        {
            InitializeComponent();
        }
    }
}
