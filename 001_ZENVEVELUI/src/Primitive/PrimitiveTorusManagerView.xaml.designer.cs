namespace ZENVEVEL.UI.Primitive {
    
    
    /// <summary>
    /// PrimitiveTorusManagerView
    /// </summary>
    public partial class PrimitiveTorusManagerView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 1591
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        internal CNCSoftware.Controls.EvaluatorBox InsideEvaluatorBox;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        internal CNCSoftware.Controls.EvaluatorBox OutsideEvaluatorBox;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        internal CNCSoftware.Controls.EvaluatorBox StartEvaluatorBox;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        internal CNCSoftware.Controls.EvaluatorBox EndEvaluatorBox;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        internal System.Windows.Controls.CheckBox DoNotCreateModelHistoryCheckBox;
        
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
            System.Uri resourceLocater = new System.Uri("/ZENVEVEL.UI;component/primitive/primitivetorusmanagerview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Primitive\PrimitiveTorusManagerView.xaml"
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
            this.InsideEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 2:
            this.OutsideEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 3:
            this.StartEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 4:
            this.EndEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 5:
            this.DoNotCreateModelHistoryCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
