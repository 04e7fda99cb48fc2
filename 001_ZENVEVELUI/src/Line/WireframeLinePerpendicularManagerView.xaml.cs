/*
 * WPF UserControl code-behind. InitializeComponent in the constructor builds everything declared
 * in XAML, and the class adds no other behaviour.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Line
{
    /// <summary>
    /// Interaction logic for WireframeLinePerpendicularManagerView.xaml
    /// </summary>
    public partial class WireframeLinePerpendicularManagerView : UserControl
    {
        public WireframeLinePerpendicularManagerView()
        {
            InitializeComponent();
        }
    }
}
