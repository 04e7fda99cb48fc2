/*
 * WPF user control whose code does nothing beyond loading its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZENVEVEL.UI.Spiral
{
    /// <summary>
    /// Interaction logic for WireframeSpiralManagerView.xaml
    /// </summary>
    public partial class WireframeSpiralManagerView : UserControl
    {
        public WireframeSpiralManagerView()
        {
            // Named elements are null before this call.
            InitializeComponent();
        }
    }
}
