namespace ZENVEVEL.UI.Surface
{
    #region Using Directives

    using System.Windows.Controls;

    #endregion

    #region Xaml Class: SurfaceBlendThreeSurfacesManagerView

    /// <summary>Interaction logic for SurfaceBlendThreeSurfacesManagerView.xaml</summary>
    public partial class SurfaceBlendThreeSurfacesManagerView : UserControl
    {
        #region Constructors

        /// <summary>Initializes a new instance of <see cref="SurfaceBlendThreeSurfacesManagerView"/> class.</summary>
        public SurfaceBlendThreeSurfacesManagerView()
        {
            // Loads the three-surface blend layout from the paired XAML file.
            InitializeComponent();
        }

        #endregion
    }

    #endregion
}
