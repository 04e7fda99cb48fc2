namespace ZENVEVEL.UI.Surface {
    using System;
    
    
    /// <summary>
    /// SurfaceFenceManagerView
    /// </summary>
    public partial class SurfaceFenceManagerView : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 1591
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal CNCSoftware.Controls.EvaluatorBox HeightStartEvaluatorBox;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal CNCSoftware.Controls.EvaluatorBox HeightEndEvaluatorBox;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal CNCSoftware.Controls.EvaluatorBox AngleStartEvaluatorBox;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal CNCSoftware.Controls.EvaluatorBox AngleEndEvaluatorBox;
        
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
            System.Uri resourceLocater = new System.Uri("/ZENVEVEL.UI;component/surface/surfacefencemanagerview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Surface\SurfaceFenceManagerView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.HeightStartEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 2:
            this.HeightEndEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 3:
            this.AngleStartEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 4:
            this.AngleEndEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
