/*
 * Loads the control's XAML layout and assigns its named controls when the view is constructed.
 */
namespace ZENVEVEL.UI.Surface {
    public partial class SurfaceEditManagerView {
        public SurfaceEditManagerView() {
            InitializeComponent();
        }
    }
}
