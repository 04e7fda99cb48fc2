/*
 * Code-behind for a WPF UserControl. Construction only invokes InitializeComponent to load the
 * control's XAML definition.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Line
{
    /// <summary>
    /// Interaction logic for WireframeLineParallelManagerView.xaml
    /// </summary>
    public partial class WireframeLineParallelManagerView : UserControl
    {
        public WireframeLineParallelManagerView()
        {
            InitializeComponent();
        }
    }
}
