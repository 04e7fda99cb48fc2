/*
 * Builds the view from XAML, and the Connect method then assigns the single named button field.
 */
namespace ZENVEVEL.UI.Surface {
    public partial class SurfaceExtendManagerView {
        public SurfaceExtendManagerView() {
            InitializeComponent();
        }
    }
}
