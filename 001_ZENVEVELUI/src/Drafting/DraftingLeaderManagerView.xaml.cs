using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ZENVEVEL.UI.Drafting
{
    /// <summary>
    /// Interaction logic for DraftingLeaderManagerView
    /// </summary>
    public partial class DraftingLeaderManagerView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DraftingLeaderManagerView"/> class.
        /// </summary>
        public DraftingLeaderManagerView()
        {
            // Loads the XAML so the method radio buttons, arrowhead style box, size fields and
            // fill option exist before any code touches them.
            InitializeComponent();
        }
    }
}
