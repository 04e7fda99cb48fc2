namespace ZENVEVEL.UI.TurnProfile
{
    #region Using Directives

    using System.Windows.Controls;

    #endregion

    #region Xaml Class: WireframeTurnProfileManagerView

    /// <summary>Interaction logic for WireframeTurnProfileManagerView.xaml</summary>
    public partial class WireframeTurnProfileManagerView : UserControl
    {
        #region Constructors

        /// <summary>Initializes a new instance of <see cref="WireframeTurnProfileManagerView"/> class.</summary>
        public WireframeTurnProfileManagerView()
        {
            // InitializeComponent loads the layout from the paired XAML file. Without it the
            // control shows nothing and named elements stay null.
            InitializeComponent();
        }

        #endregion
    }

    #endregion
}
