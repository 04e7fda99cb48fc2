/*
 * WPF user control that builds its element tree from XAML and holds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZENVEVEL.UI.SafetyZone
{
    /// <summary>
    /// Interaction logic for SafetyZoneManagerView.xaml
    /// </summary>
    public partial class SafetyZoneManagerView : UserControl
    {
        public SafetyZoneManagerView()
        {
            // Must precede any named-element access.
            InitializeComponent();
        }
    }
}
