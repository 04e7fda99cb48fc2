/*
 * Code-behind for a WPF UserControl. The constructor builds the XAML-defined content through
 * InitializeComponent and holds no state.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Drafting
{
    /// <summary>
    /// Interaction logic for DraftingCrossHatchManagerView.xaml
    /// </summary>
    public partial class DraftingCrossHatchManagerView : UserControl
    {
        public DraftingCrossHatchManagerView()
        {
            InitializeComponent();
        }
    }
}
