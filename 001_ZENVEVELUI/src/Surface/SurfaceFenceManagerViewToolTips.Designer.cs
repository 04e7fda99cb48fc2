namespace ZENVEVEL.UI.Surface {
    using System.Reflection;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SurfaceFenceManagerViewToolTips {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SurfaceFenceManagerViewToolTips() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZENVEVEL.UI.Surface.SurfaceFenceManagerViewToolTips", typeof(SurfaceFenceManagerViewToolTips).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AngleEndEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("AngleEndEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string AngleStartEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("AngleStartEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string ConstantRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("ConstantRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string CubicBlendRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("CubicBlendRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string Direction1RadioButton_ToolTip {
            get {
                return ResourceManager.GetString("Direction1RadioButton_ToolTip", resourceCulture);
            }
        }

        public static string Direction2RadioButton_ToolTip {
            get {
                return ResourceManager.GetString("Direction2RadioButton_ToolTip", resourceCulture);
            }
        }

        public static string HeightEndEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("HeightEndEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string HeightStartEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("HeightStartEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string LinearTaperRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("LinearTaperRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string ReChainAllButton_ToolTip {
            get {
                return ResourceManager.GetString("ReChainAllButton_ToolTip", resourceCulture);
            }
        }

        public static string SelectSurfaceButton_ToolTip {
            get {
                return ResourceManager.GetString("SelectSurfaceButton_ToolTip", resourceCulture);
            }
        }
    }
}
