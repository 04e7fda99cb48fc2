/*
 * WPF UserControl code-behind. The constructor runs InitializeComponent, turning the paired XAML
 * into the control's element tree.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Line
{
    /// <summary>
    /// Interaction logic for WireframeLineNormalGridManagerView.xaml
    /// </summary>
    public partial class WireframeLineNormalGridManagerView : UserControl
    {
        public WireframeLineNormalGridManagerView()
        {
            InitializeComponent();
        }
    }
}
