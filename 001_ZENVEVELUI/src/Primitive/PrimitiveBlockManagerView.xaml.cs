/*
 * Code-behind for a WPF UserControl. The constructor just calls InitializeComponent to load its
 * XAML.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Primitive
{
    /// <summary>
    /// Interaction logic for PrimitiveBlockManagerView.xaml
    /// </summary>
    public partial class PrimitiveBlockManagerView : UserControl
    {
        public PrimitiveBlockManagerView()
        {
            InitializeComponent();
        }
    }
}
