/*
 * Code-behind for a user control with Radius, Start and End evaluator boxes and
 * DoNotCreateModelHistoryCheckBox, all defined in XAML.
 */
#pragma warning disable CA1416

using System.Windows;
using System.Windows.Controls;

namespace ZENVEVEL.UI.Primitive
{
    /// <summary>
    /// Interaction logic for PrimitiveSphereManagerView.xaml
    /// </summary>
    public partial class PrimitiveSphereManagerView : UserControl
    {
        #region Constructors

        public PrimitiveSphereManagerView()
        {
            // This must run before any of those fields is read, because Connect assigns them while
            // the XAML loads.
            InitializeComponent();
        }

        #endregion
    }
}
