/*
 * WPF UserControl code-behind. Constructing an instance calls InitializeComponent to create the
 * layout declared in the matching XAML file.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceTrimmedEdgeExtendManagerView.xaml
    /// </summary>
    public partial class SurfaceTrimmedEdgeExtendManagerView : UserControl
    {
        public SurfaceTrimmedEdgeExtendManagerView()
        {
            InitializeComponent();
        }
    }
}
