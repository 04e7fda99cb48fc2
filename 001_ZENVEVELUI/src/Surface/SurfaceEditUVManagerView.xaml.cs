/*
 * Constructs the view, and InitializeComponent loads the XAML and fills the list box and button
 * fields.
 */
namespace ZENVEVEL.UI.Surface {
    public partial class SurfaceEditUVManagerView {
        public SurfaceEditUVManagerView() {
            InitializeComponent();
        }
    }
}
