namespace ZENVEVEL.UI.Line
{
    /// <summary>
    /// Interaction logic for WireframeLineBisectManagerView.xaml
    /// </summary>
    public partial class WireframeLineBisectManagerView
    {
        public WireframeLineBisectManagerView()
        {
            // Must run first; LengthEvaluatorBox stays null until the XAML is loaded.
            InitializeComponent();
        }
    }
}
