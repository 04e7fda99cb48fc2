/*
 * WPF UserControl code-behind. Its constructor loads the paired XAML layout with
 * InitializeComponent and nothing more.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Primitive
{
    /// <summary>
    /// Interaction logic for PrimitiveConeManagerView.xaml
    /// </summary>
    public partial class PrimitiveConeManagerView : UserControl
    {
        public PrimitiveConeManagerView()
        {
            InitializeComponent();
        }
    }
}
