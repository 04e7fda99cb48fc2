namespace ZENVEVEL.UI.Surface
{
    #region Using Directives

    using System.Windows.Controls;

    #endregion

    #region Xaml Class: SurfaceBlendThreeFilletsManagerView

    /// <summary>Interaction logic for SurfaceBlendThreeFilletsManagerView.xaml</summary>
    public partial class SurfaceBlendThreeFilletsManagerView : UserControl
    {
        #region Constructors

        /// <summary>Initializes a new instance of <see cref="SurfaceBlendThreeFilletsManagerView"/> class.</summary>
        public SurfaceBlendThreeFilletsManagerView()
        {
            // Loads the three-fillet blend layout from the paired XAML file.
            InitializeComponent();
        }

        #endregion
    }

    #endregion
}
