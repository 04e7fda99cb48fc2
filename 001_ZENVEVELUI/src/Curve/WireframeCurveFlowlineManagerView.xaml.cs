/*
 * WPF user control code-behind whose constructor does nothing beyond loading its XAML-defined
 * layout.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Curve
{
    public partial class WireframeCurveFlowlineManagerView : UserControl
    {
        public WireframeCurveFlowlineManagerView()
        {
            InitializeComponent();
        }
    }
}
