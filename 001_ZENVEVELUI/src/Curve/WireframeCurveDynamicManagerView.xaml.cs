/*
 * Code-behind for a WPF user control; construction just loads its XAML-declared content.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Curve
{
    public partial class WireframeCurveDynamicManagerView : UserControl
    {
        public WireframeCurveDynamicManagerView()
        {
            InitializeComponent();
        }
    }
}
