/*
 * Partial WPF UserControl. The constructor calls InitializeComponent to create the elements laid
 * out in its XAML file, and no other code runs.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Line
{
    /// <summary>
    /// Interaction logic for WireframeLineTangentThroughPointManagerView.xaml
    /// </summary>
    public partial class WireframeLineTangentThroughPointManagerView : UserControl
    {
        public WireframeLineTangentThroughPointManagerView()
        {
            InitializeComponent();
        }
    }
}
