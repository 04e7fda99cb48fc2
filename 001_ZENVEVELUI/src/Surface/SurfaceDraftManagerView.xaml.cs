namespace ZENVEVEL.UI.Surface
{
    #region Using Directives

    using System.Windows.Controls;

    using CNCSoftware.Controls;

    #endregion

    #region Xaml Class: SurfaceDraftManagerView

    /// <summary>Interaction logic for SurfaceDraftManagerView.xaml</summary>
    public partial class SurfaceDraftManagerView : UserControl
    {
        #region Constructors

        /// <summary>Initializes a new instance of <see cref="SurfaceDraftManagerView"/> class.</summary>
        public SurfaceDraftManagerView()
        {
            // Loads the draft surface layout from the paired XAML file. Without this call the
            // control has no content.
            InitializeComponent();
        }

        #endregion
    }

    #endregion
}
