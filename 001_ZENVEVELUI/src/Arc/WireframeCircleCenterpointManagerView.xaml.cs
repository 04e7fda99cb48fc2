/*
 * WPF user control code-behind that only loads the content declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using CNCSoftware.Controls;

namespace ZENVEVEL.UI.Arc
{
    /// <summary>
    /// Interaction logic for WireframeCircleCenterpointManagerView.xaml
    /// </summary>
    public partial class WireframeCircleCenterpointManagerView : UserControl
    {
        public WireframeCircleCenterpointManagerView()
        {
            // Builds the XAML-declared elements; named element fields stay null until this runs.
            InitializeComponent();
        }
    }
}
