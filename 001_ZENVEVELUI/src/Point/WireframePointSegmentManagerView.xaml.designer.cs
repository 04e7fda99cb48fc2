namespace ZENVEVEL.UI.Point {
    
    
    /// <summary>
    /// WireframePointSegmentManagerView
    /// </summary>
    public partial class WireframePointSegmentManagerView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 1591
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        internal CNCSoftware.Controls.EvaluatorBox DistanceEvaluatorBox;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        internal CNCSoftware.Controls.EvaluatorBox NumberEvaluatorBox;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/ZENVEVEL.UI;component/point/wireframepointsegmentmanagerview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Point\WireframePointSegmentManagerView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.DistanceEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 2:
            this.NumberEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
