/*
 * Code-behind for a WPF UserControl. The constructor loads its XAML markup through
 * InitializeComponent and adds no logic of its own.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Curve
{
    /// <summary>
    /// Interaction logic for WireframeCurveOnOneEdgeManagerView.xaml
    /// </summary>
    public partial class WireframeCurveOnOneEdgeManagerView : UserControl
    {
        public WireframeCurveOnOneEdgeManagerView()
        {
            InitializeComponent();
        }
    }
}
