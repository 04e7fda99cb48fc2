/*
 * WPF UserControl code-behind. The constructor calls InitializeComponent so the elements declared
 * in markup are created.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceTrimToCurvesManagerView.xaml
    /// </summary>
    public partial class SurfaceTrimToCurvesManagerView : UserControl
    {
        public SurfaceTrimToCurvesManagerView()
        {
            InitializeComponent();
        }
    }
}
