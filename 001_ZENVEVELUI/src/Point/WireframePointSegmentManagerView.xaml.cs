/*
 * Code-behind for a user control whose layout, with DistanceEvaluatorBox and NumberEvaluatorBox,
 * comes from its XAML.
 */
#pragma warning disable CA1416

using System.Windows;
using System.Windows.Controls;

namespace ZENVEVEL.UI.Point
{
    /// <summary>
    /// Interaktionslogik für WireframePointSegmentManagerView.xaml
    /// </summary>
    public partial class WireframePointSegmentManagerView : UserControl
    {
        public WireframePointSegmentManagerView()
        {
            // Both evaluator box fields stay null until this call loads the XAML.
            InitializeComponent();
        }
    }
}
