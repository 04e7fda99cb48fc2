/*
 * Code-behind for a user control that names no child elements, so its content comes only from its
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;

#pragma warning disable CA1416

namespace ZENVEVEL.UI.Point
{
    /// <summary>
    /// Interaktionslogik für WireframePointPositionManagerView.xaml
    /// </summary>
    public partial class WireframePointPositionManagerView : UserControl
    {
        public WireframePointPositionManagerView()
        {
            // A second call returns early, because the loaded flag is already set.
            InitializeComponent();
        }
    }
}
