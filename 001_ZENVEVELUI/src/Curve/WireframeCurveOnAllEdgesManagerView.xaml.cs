/*
 * Partial WPF UserControl whose constructor calls InitializeComponent, so the elements declared in
 * XAML exist before the control is used.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Curve
{
    /// <summary>
    /// Interaction logic for WireframeCurveOnAllEdgesManagerView.xaml
    /// </summary>
    public partial class WireframeCurveOnAllEdgesManagerView : UserControl
    {
        public WireframeCurveOnAllEdgesManagerView()
        {
            InitializeComponent();
        }
    }
}
