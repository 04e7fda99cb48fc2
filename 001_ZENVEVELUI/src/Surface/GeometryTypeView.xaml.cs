namespace ZENVEVEL.UI.Surface
{
    #region Using Directives

    using System.Windows.Controls;

    #endregion

    #region Xaml Class: GeometryTypeView

    /// <summary>Interaction logic for GeometryTypeView.xaml</summary>
    public partial class GeometryTypeView : UserControl
    {
        #region Constructors

        /// <summary>Initializes a new instance of <see cref="GeometryTypeView"/> class.</summary>
        public GeometryTypeView()
        {
            // Loads the layout from the paired XAML file. Removing this call leaves the control
            // empty, with its named elements null.
            InitializeComponent();
        }

        #endregion
    }

    #endregion
}
