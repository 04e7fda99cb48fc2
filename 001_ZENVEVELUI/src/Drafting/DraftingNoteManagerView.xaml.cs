using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;

namespace ZENVEVEL.UI.Drafting
{
    /// <summary>
    /// Interaction logic for DraftingNoteManagerView
    /// </summary>
    public partial class DraftingNoteManagerView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DraftingNoteManagerView"/> class.
        /// </summary>
        public DraftingNoteManagerView()
        {
            // Must run first; every named control, including both evaluator groups, is null until
            // the XAML is loaded here.
            InitializeComponent();
        }
    }
}
