/*
 * Code-behind for a user control with Inside, Outside, Start and End evaluator boxes and
 * DoNotCreateModelHistoryCheckBox, all from XAML.
 */
#pragma warning disable CA1416

using System.Windows;
using System.Windows.Controls;

namespace ZENVEVEL.UI.Primitive
{
    /// <summary>
    /// Interaction logic for PrimitiveTorusManagerView.xaml
    /// </summary>
    public partial class PrimitiveTorusManagerView : UserControl
    {
        #region Constructors

        public PrimitiveTorusManagerView()
        {
            // The XAML loads only once, and later calls return early because the loaded flag stays
            // set.
            InitializeComponent();
        }

        #endregion
    }
}
