namespace ZENVEVEL.UI.Chamfer
{
    using System.Windows.Controls;

    public partial class WireframeChamferChainsManagerView : UserControl
    {
        /// <summary>
        /// Builds the chains panel from its markup, which holds only an empty grid.
        /// </summary>
        public  WireframeChamferChainsManagerView ()
        {
            this.InitializeComponent();
        }
    }

}
