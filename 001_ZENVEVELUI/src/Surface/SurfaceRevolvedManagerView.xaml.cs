/*
 * WPF user control that takes all of its content and layout from the matching XAML.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceRevolvedManagerView.xaml
    /// </summary>
    public partial class SurfaceRevolvedManagerView : UserControl
    {
        public SurfaceRevolvedManagerView()
        {
            // Loads the XAML and wires up its named elements, so it must run before they are used.
            this.InitializeComponent();
        }
    }
}
