/*
 * Partial WPF UserControl. Construction runs InitializeComponent to load the XAML half of the
 * class, and nothing else happens here.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Drafting
{
    /// <summary>
    /// Interaction logic for DraftingCheckAssociativityManagerView.xaml
    /// </summary>
    public partial class DraftingCheckAssociativityManagerView : UserControl
    {
        public DraftingCheckAssociativityManagerView()
        {
            InitializeComponent();
        }
    }
}
