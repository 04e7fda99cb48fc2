/*
 * Partial class for a WPF UserControl. The constructor calls InitializeComponent so the
 * markup-declared elements are created and connected.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Drafting
{
    /// <summary>
    /// Interaction logic for DraftingSmartDimensionsManagerView.xaml
    /// </summary>
    public partial class DraftingSmartDimensionsManagerView : UserControl
    {
        public DraftingSmartDimensionsManagerView()
        {
            InitializeComponent();
        }
    }
}
