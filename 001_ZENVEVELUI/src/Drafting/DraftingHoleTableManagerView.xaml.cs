/*
 * WPF UserControl code-behind. Its sole step is the InitializeComponent call that loads the
 * control's XAML layout.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Drafting
{
    /// <summary>
    /// Interaction logic for DraftingHoleTableManagerView.xaml
    /// </summary>
    public partial class DraftingHoleTableManagerView : UserControl
    {
        public DraftingHoleTableManagerView()
        {
            InitializeComponent();
        }
    }
}
