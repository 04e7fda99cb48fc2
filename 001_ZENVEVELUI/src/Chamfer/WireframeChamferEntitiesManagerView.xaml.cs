/*
 * Builds the chamfer entities panel from its markup; no other setup runs here.
 */
namespace ZENVEVEL.UI.Chamfer
{
    using System.Windows.Controls;

    public partial class WireframeChamferEntitiesManagerView : UserControl
    {
        public  WireframeChamferEntitiesManagerView ()
        {
            this.InitializeComponent();
        }
    }

}
