namespace ZENVEVEL.UI.Line
{
    /// <summary>
    /// Interaction logic for WireframeLineEndpointsManagerView.xaml
    /// </summary>
    public partial class WireframeLineEndpointsManagerView
    {
        public WireframeLineEndpointsManagerView()
        {
            // Must run first; the length, angle and offset boxes are null until then.
            InitializeComponent();
        }
    }
}
