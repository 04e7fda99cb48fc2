/*
 * WPF user control whose constructor only loads its XAML markup, so the control's layout lives in
 * that markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZENVEVEL.UI.SilhouetteBoundary
{
    /// <summary>
    /// Interaction logic for WireframeSilhouetteBoundaryManagerView.xaml
    /// </summary>
    public partial class WireframeSilhouetteBoundaryManagerView : UserControl
    {
        public WireframeSilhouetteBoundaryManagerView()
        {
            InitializeComponent();
        }
    }
}
