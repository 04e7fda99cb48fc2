/*
 * Constructs the view, and InitializeComponent loads the XAML and assigns the five evaluator box
 * fields.
 */
namespace ZENVEVEL.UI.Surface {
    public partial class SurfaceExtrudeManagerView {
        public SurfaceExtrudeManagerView() {
            InitializeComponent();
        }
    }
}
