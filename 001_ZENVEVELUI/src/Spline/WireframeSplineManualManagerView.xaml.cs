/*
 * User control whose code-behind only loads its XAML in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZENVEVEL.UI.Spline
{
    public partial class WireframeSplineManualManagerView : UserControl
    {
        public WireframeSplineManualManagerView()
        {
            InitializeComponent();
        }
    }
}
