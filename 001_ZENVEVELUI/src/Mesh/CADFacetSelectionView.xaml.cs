/*
 * Loads the view's XAML and swallows right mouse button presses in the handler below.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace ZENVEVEL.UI.Mesh
{
    /// <summary>
    /// Interaction logic for CADFacetSelectionView.xaml
    /// </summary>
    public partial class CADFacetSelectionView
    {
        public CADFacetSelectionView()
        {
            InitializeComponent();
        }

        private void ColorsListView_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the tunneling event handled stops the press from reaching inner elements and
            // their bubbling handlers.
            e.Handled = true;
        }
    }
}
