/*
 * WPF UserControl code-behind. Constructing it runs InitializeComponent, which builds the visual
 * tree declared in the matching XAML.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Curve
{
    /// <summary>
    /// Interaction logic for WireframeCurvePartingLineManagerView.xaml
    /// </summary>
    public partial class WireframeCurvePartingLineManagerView : UserControl
    {
        public WireframeCurvePartingLineManagerView()
        {
            InitializeComponent();
        }
    }
}
