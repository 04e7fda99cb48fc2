/*
 * Code-behind for a WPF user control whose constructor builds its XAML-declared layout.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Curve
{
    public partial class WireframeCurveCenterManagerView : UserControl
    {
        public WireframeCurveCenterManagerView()
        {
            InitializeComponent();
        }
    }
}
