/*
 * WPF UserControl code-behind. Creating an instance calls InitializeComponent to build the layout
 * described in its XAML.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Fillet
{
    /// <summary>
    /// Interaction logic for WireframeFilletChainsManagerView.xaml
    /// </summary>
    public partial class WireframeFilletChainsManagerView : UserControl
    {
        public WireframeFilletChainsManagerView()
        {
            InitializeComponent();
        }
    }
}
