/*
 * Builds a bolt circle panel from its markup; nothing runs beyond InitializeComponent.
 */
namespace ZENVEVEL.UI.BoltCircle
{
    using System.Windows.Controls;

    public partial class WireframeBoltCircleManagerView : UserControl
    {
        public  WireframeBoltCircleManagerView ()
        {
            this.InitializeComponent();
        }
    }

}
