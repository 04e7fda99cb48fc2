namespace ZENVEVEL.UI.Surface {
    using System;
    
    
    /// <summary>
    /// SurfaceEditManagerView
    /// </summary>
    public partial class SurfaceEditManagerView : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 1591
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button ReselectSurfaceButton;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal CNCSoftware.Controls.EvaluatorBox DegreeInUEvaluatorBox;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal CNCSoftware.Controls.EvaluatorBox DegreeInVEvaluatorBox;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal CNCSoftware.Controls.AdvancedExpander CurvatureCombAnalysisAdvancedExpander;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal CNCSoftware.Controls.EvaluatorBox ScaleEvaluatorBox;
        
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
            System.Uri resourceLocater = new System.Uri("/ZENVEVEL.UI;component/surface/surfaceeditmanagerview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Surface\SurfaceEditManagerView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return global::System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.ReselectSurfaceButton = ((System.Windows.Controls.Button)(target));
            return;
            case 2:
            this.DegreeInUEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 3:
            this.DegreeInVEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 4:
            this.CurvatureCombAnalysisAdvancedExpander = ((CNCSoftware.Controls.AdvancedExpander)(target));
            return;
            case 5:
            this.ScaleEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
