/*
 * Code-behind for a WPF UserControl. The constructor calls InitializeComponent to create the
 * element tree declared in XAML.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceFromSolidsManagerView.xaml
    /// </summary>
    public partial class SurfaceFromSolidsManagerView : UserControl
    {
        public SurfaceFromSolidsManagerView()
        {
            InitializeComponent();
        }
    }
}
