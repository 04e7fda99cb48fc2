/*
 * WPF user control with no fields; its constructor only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZENVEVEL.UI.Spline
{
    /// <summary>
    /// Interaction logic for WireframeSplineSimplifyManagerView.xaml
    /// </summary>
    public partial class WireframeSplineSimplifyManagerView : UserControl
    {
        public WireframeSplineSimplifyManagerView()
        {
            // Creates named elements from markup.
            InitializeComponent();
        }
    }
}
