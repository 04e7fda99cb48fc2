namespace ZENVEVEL.UI.Line
{
    /// <summary>
    /// Interaction logic for WireframeLineNormalChainManagerView.xaml
    /// </summary>
    public partial class WireframeLineNormalChainManagerView
    {
        public WireframeLineNormalChainManagerView()
        {
            // Must run first; both list boxes and the length box are null before.
            InitializeComponent();
        }
    }
}
