namespace ZENVEVEL.UI.Surface {
    using System;
    
    
    /// <summary>
    /// SurfaceExtrudeManagerView
    /// </summary>
    public partial class SurfaceExtrudeManagerView : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 1591
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal CNCSoftware.Controls.EvaluatorBox HeightEvaluatorBox;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal CNCSoftware.Controls.EvaluatorBox ScaleEvaluatorBox;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal CNCSoftware.Controls.EvaluatorBox RotationAngleEvaluatorBox;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal CNCSoftware.Controls.EvaluatorBox OffsetDistanceEvaluatorBox;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal CNCSoftware.Controls.EvaluatorBox DraftAngleEvaluatorBox;
        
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
            System.Uri resourceLocater = new System.Uri("/ZENVEVEL.UI;component/surface/surfaceextrudemanagerview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Surface\SurfaceExtrudeManagerView.xaml"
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
            this.HeightEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 2:
            this.ScaleEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 3:
            this.RotationAngleEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 4:
            this.OffsetDistanceEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            case 5:
            this.DraftAngleEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
