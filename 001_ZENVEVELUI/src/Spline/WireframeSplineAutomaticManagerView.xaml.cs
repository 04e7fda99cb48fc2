/*
 * WPF UserControl code-behind. Its only logic is the constructor's InitializeComponent call, which
 * loads the matching XAML layout.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Spline
{
    /// <summary>
    /// Interaction logic for WireframeSplineAutomaticManagerView.xaml
    /// </summary>
    public partial class WireframeSplineAutomaticManagerView : UserControl
    {
        public WireframeSplineAutomaticManagerView()
        {
            InitializeComponent();
        }
    }
}
