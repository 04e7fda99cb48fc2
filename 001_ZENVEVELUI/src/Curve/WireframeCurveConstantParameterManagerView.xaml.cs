/*
 * WPF user control code-behind; its constructor only loads the markup-defined layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Curve
{
    public partial class WireframeCurveConstantParameterManagerView : UserControl
    {
        public WireframeCurveConstantParameterManagerView()
        {
            InitializeComponent();
        }
    }
}
