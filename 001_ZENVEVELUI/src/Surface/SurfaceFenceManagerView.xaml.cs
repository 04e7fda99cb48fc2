/*
 * Loads the XAML on construction, and a repeat InitializeComponent call returns early because of
 * the loaded flag.
 */
namespace ZENVEVEL.UI.Surface {
    public partial class SurfaceFenceManagerView {
        public SurfaceFenceManagerView() {
            InitializeComponent();
        }
    }
}
