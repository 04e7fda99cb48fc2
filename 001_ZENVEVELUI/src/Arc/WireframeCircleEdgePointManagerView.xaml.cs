/*
 * WPF user control code-behind with no logic beyond loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using CNCSoftware.Controls;

namespace ZENVEVEL.UI.Arc
{
    /// <summary>
    /// Interaction logic for WireframeCircleEdgePointManagerView.xaml
    /// </summary>
    public partial class WireframeCircleEdgePointManagerView : UserControl
    {
        public WireframeCircleEdgePointManagerView()
        {
            // Must run first in the constructor so XAML-named elements exist before any use.
            InitializeComponent();
        }
    }
}
