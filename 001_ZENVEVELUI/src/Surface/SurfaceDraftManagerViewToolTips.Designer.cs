namespace ZENVEVEL.UI.Surface {
    using System.Reflection;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SurfaceDraftManagerViewToolTips {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SurfaceDraftManagerViewToolTips() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZENVEVEL.UI.Surface.SurfaceDraftManagerViewToolTips", typeof(SurfaceDraftManagerViewToolTips).Assembly);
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

        public static string AngleEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("AngleEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string BothSidesRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("BothSidesRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string ChainsListBox_ToolTip {
            get {
                return ResourceManager.GetString("ChainsListBox_ToolTip", resourceCulture);
            }
        }

        public static string DefinedSideRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("DefinedSideRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string LengthEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("LengthEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string LengthRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("LengthRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string OppositeSideRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("OppositeSideRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string PlaneRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("PlaneRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string ReselectChainsButton_ToolTip {
            get {
                return ResourceManager.GetString("ReselectChainsButton_ToolTip", resourceCulture);
            }
        }

        public static string RunningLengthEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("RunningLengthEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string SelectChainsButton_ToolTip {
            get {
                return ResourceManager.GetString("SelectChainsButton_ToolTip", resourceCulture);
            }
        }

        public static string SelectPlaneButton_ToolTip {
            get {
                return ResourceManager.GetString("SelectPlaneButton_ToolTip", resourceCulture);
            }
        }

        public static string SplitDraftCheckBox_ToolTip {
            get {
                return ResourceManager.GetString("SplitDraftCheckBox_ToolTip", resourceCulture);
            }
        }
    }
}
