namespace ZENVEVEL.UI.Mesh
{
    /// <summary>
    /// Interaction logic for MeshFromEntitiesManagerView.xaml
    /// </summary>
    public partial class MeshFromEntitiesManagerView
    {
        public MeshFromEntitiesManagerView()
        {
            // Must run first; the selection list and tolerance box are null before this.
            InitializeComponent();
        }
    }
}
