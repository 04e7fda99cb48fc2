/*
 * Partial class behind a WPF UserControl. Its constructor calls InitializeComponent so the content
 * declared in XAML is built on creation.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Line
{
    /// <summary>
    /// Interaction logic for WireframeLineNormalPointManagerView.xaml
    /// </summary>
    public partial class WireframeLineNormalPointManagerView : UserControl
    {
        public WireframeLineNormalPointManagerView()
        {
            InitializeComponent();
        }
    }
}
