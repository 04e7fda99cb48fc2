/*
 * WPF user control that shows whatever its companion XAML markup declares.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceSweptManagerView.xaml
    /// </summary>
    public partial class SurfaceSweptManagerView : UserControl
    {
        public SurfaceSweptManagerView()
        {
            // Loads that markup into this instance; without it the view renders empty.
            this.InitializeComponent();
        }
    }
}
