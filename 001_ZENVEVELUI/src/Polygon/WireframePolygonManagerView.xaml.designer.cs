namespace ZENVEVEL.UI.Polygon {
    
    
    /// <summary>
    /// WireframePolygonManagerView
    /// </summary>
    public partial class WireframePolygonManagerView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 1591
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        internal CNCSoftware.Controls.EvaluatorBox NumberOfSidesEvaluatorBox;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        internal CNCSoftware.Controls.EvaluatorBox RadiusEvaluatorBox;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        internal CNCSoftware.Controls.EvaluatorBox CornerFilletEvaluatorBox;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        internal CNCSoftware.Controls.EvaluatorBox RotationAngleEvaluatorBox;
        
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
            System.Uri resourceLocater = new System.Uri("/ZENVEVEL.UI;component/polygon/wireframepolygonmanagerview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Polygon\WireframePolygonManagerView.xaml"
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
            this.NumberOfSidesEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 2:
            this.RadiusEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 3:
            this.CornerFilletEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 4:
            this.RotationAngleEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
