/*
 * Partial WPF UserControl. It defines no logic beyond running InitializeComponent to load its XAML
 * markup.
 */
using System.Windows.Controls;

namespace ZENVEVEL.UI.Fillet
{
    /// <summary>
    /// Interaction logic for WireframeFilletEntitiesManagerView.xaml
    /// </summary>
    public partial class WireframeFilletEntitiesManagerView : UserControl
    {
        public WireframeFilletEntitiesManagerView()
        {
            InitializeComponent();
        }
    }
}
