/*
 * WPF user control whose content and layout come entirely from its XAML markup.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Surface
{
    /// <summary>
    /// Interaction logic for SurfaceRuledLoftedManagerView.xaml
    /// </summary>
    public partial class SurfaceRuledLoftedManagerView : UserControl
    {
        public SurfaceRuledLoftedManagerView()
        {
            // Builds the controls defined in XAML; skipping it leaves an empty control on screen.
            this.InitializeComponent();
        }
    }
}
