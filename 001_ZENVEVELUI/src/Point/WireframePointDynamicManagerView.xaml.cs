/*
 * Code-behind for a user control whose layout, including the AlongEvaluatorBox field, comes
 * entirely from the XAML loaded below.
 */
using System.Windows;
using System.Windows.Controls;

#pragma warning disable CA1416

namespace ZENVEVEL.UI.Point
{
    /// <summary>
    /// Interaktionslogik für WireframePointDynamicManagerView.xaml
    /// </summary>
    public partial class WireframePointDynamicManagerView : UserControl
    {
        public WireframePointDynamicManagerView()
        {
            // AlongEvaluatorBox stays null until this call loads the XAML and Connect assigns it.
            InitializeComponent();
        }
    }
}
