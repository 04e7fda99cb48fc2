using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceNetManagerView.xaml
    /// </summary>
    public partial class SurfaceNetManagerView : UserControl
    {
        public SurfaceNetManagerView()
        {
            InitializeComponent();
        }
    }
}
