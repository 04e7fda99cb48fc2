namespace ZENVEVEL.UI.Chamfer
{
    using System.Windows.Controls;

    public partial class WireframeChamferChainsManagerView : UserControl
    {
        /// <summary>
        /// Builds the chains panel from its markup.
        /// </summary>
        public  WireframeChamferChainsManagerView ()
        {
            this.InitializeComponent();
        }
    }

}
