/*
 * Code-behind for a user control whose layout, with the NumberOfSides, Radius, CornerFillet and
 * RotationAngle evaluator boxes, comes from XAML.
 */
#pragma warning disable CA1416

using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace ZENVEVEL.UI.Polygon
{
    /// <summary>
    /// Interaktionslogik für WireframePolygonManagerView.xaml
    /// </summary>
    public partial class WireframePolygonManagerView : UserControl
    {
        public WireframePolygonManagerView()
        {
            // This call loads the XAML and assigns the four box fields, which are null before it
            // runs.
            InitializeComponent();
        }
    }
}
