/*
 * Partial class for a WPF UserControl. Construction calls InitializeComponent, which builds the
 * markup-declared content of the control.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Primitive
{
    /// <summary>
    /// Interaction logic for PrimitiveCylinderManagerView.xaml
    /// </summary>
    public partial class PrimitiveCylinderManagerView : UserControl
    {
        public PrimitiveCylinderManagerView()
        {
            InitializeComponent();
        }
    }
}
