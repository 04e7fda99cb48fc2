/*
 * WPF user control whose visible elements are all defined in its XAML.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceSplitManagerView.xaml
    /// </summary>
    public partial class SurfaceSplitManagerView : UserControl
    {
        public SurfaceSplitManagerView()
        {
            // Creates the XAML-declared elements; named fields stay null until this call runs.
            this.InitializeComponent();
        }
    }
}
