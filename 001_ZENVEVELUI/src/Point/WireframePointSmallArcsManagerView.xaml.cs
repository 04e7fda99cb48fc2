namespace ZENVEVEL.UI.Point
{
    /// <summary>
    /// Interaction logic for WireframePointSmallArcsManagerView.xaml
    /// </summary>
    public partial class WireframePointSmallArcsManagerView
    {
        public WireframePointSmallArcsManagerView()
        {
            // Must run first; MaximumRadiusEvaluatorBox stays null until the XAML loads.
            InitializeComponent();
        }
    }
}
