/*
 * WPF UserControl code-behind. Its constructor calls InitializeComponent, creating the elements
 * declared in its XAML file.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Drafting
{
    /// <summary>
    /// Interaction logic for DraftingAlignNoteManagerView.xaml
    /// </summary>
    public partial class DraftingAlignNoteManagerView : UserControl
    {
        public DraftingAlignNoteManagerView()
        {
            InitializeComponent();
        }
    }
}
