/*
 * Code-behind for a WPF user control whose layout is defined entirely in its XAML markup.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceFillHolesManagerView.xaml
    /// </summary>
    public partial class SurfaceFillHolesManagerView : UserControl
    {
        public SurfaceFillHolesManagerView()
        {
            // Loads the XAML and connects named elements; they are null until this runs.
            InitializeComponent();
        }
    }
}
