namespace ZENVEVEL.UI.Surface {
    using System.Reflection;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SurfaceExtrudeManagerViewToolTips {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SurfaceExtrudeManagerViewToolTips() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZENVEVEL.UI.Surface.SurfaceExtrudeManagerViewToolTips", typeof(SurfaceExtrudeManagerViewToolTips).Assembly);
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

        public static string AxisAdvancedExpanderHeader_ToolTip {
            get {
                return ResourceManager.GetString("AxisAdvancedExpanderHeader_ToolTip", resourceCulture);
            }
        }

        public static string BothSidesRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("BothSidesRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string DefinedSideRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("DefinedSideRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string DraftAngleEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("DraftAngleEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string HeightEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("HeightEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string OffsetDistanceEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("OffsetDistanceEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string OppositeSideRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("OppositeSideRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string ReselectBasePointButton_ToolTip {
            get {
                return ResourceManager.GetString("ReselectBasePointButton_ToolTip", resourceCulture);
            }
        }

        public static string ReselectChainsButton_ToolTip {
            get {
                return ResourceManager.GetString("ReselectChainsButton_ToolTip", resourceCulture);
            }
        }

        public static string RotationAngleEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("RotationAngleEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string ScaleEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("ScaleEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string SelectVectorButton_ToolTip {
            get {
                return ResourceManager.GetString("SelectVectorButton_ToolTip", resourceCulture);
            }
        }

        public static string VectorRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("VectorRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string XRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("XRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string YRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("YRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string ZRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("ZRadioButton_ToolTip", resourceCulture);
            }
        }
    }
}
