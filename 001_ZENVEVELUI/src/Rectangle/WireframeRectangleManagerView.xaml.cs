/*
 * WPF user control whose code only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZENVEVEL.UI.Rectangle
{
    /// <summary>
    /// Interaction logic for WireframeRectangleManagerView.xaml
    /// </summary>
    public partial class WireframeRectangleManagerView : UserControl
    {
        public WireframeRectangleManagerView()
        {
            // Named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
