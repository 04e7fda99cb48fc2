namespace ZENVEVEL.UI.Surface {
    using System.Reflection;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SurfaceEditManagerViewToolTips {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SurfaceEditManagerViewToolTips() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZENVEVEL.UI.Surface.SurfaceEditManagerViewToolTips", typeof(SurfaceEditManagerViewToolTips).Assembly);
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

        public static string AlignGnomonToCplaneRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("AlignGnomonToCplaneRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string AlignGnomonToSurfaceRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("AlignGnomonToSurfaceRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string BothRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("BothRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string ChordHeightEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("ChordHeightEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string ChordHeightRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("ChordHeightRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string ControlVerticesRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("ControlVerticesRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string CopyRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("CopyRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string DegreeInUEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("DegreeInUEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string DegreeInVEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("DegreeInVEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string LockTangentVectorsCheckBox_ToolTip {
            get {
                return ResourceManager.GetString("LockTangentVectorsCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string ModifyRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("ModifyRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string NodePointsRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("NodePointsRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string NormalRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("NormalRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string NumberEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("NumberEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string NumberRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("NumberRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string ReselectSurfaceButton_ToolTip {
            get {
                return ResourceManager.GetString("ReselectSurfaceButton_ToolTip", resourceCulture);
            }
        }

        public static string ScaleEvaluatorBox_ToolTip {
            get {
                return ResourceManager.GetString("ScaleEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string TangentPlaneRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("TangentPlaneRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string TargetTextBox_ToolTip {
            get {
                return ResourceManager.GetString("TargetTextBox_ToolTip", resourceCulture);
            }
        }

        public static string UCurvatureCombCheckBox_ToolTip {
            get {
                return ResourceManager.GetString("UCurvatureCombCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string VCurvatureCombCheckBox_ToolTip {
            get {
                return ResourceManager.GetString("VCurvatureCombCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string XYZRadioButton_ToolTip {
            get {
                return ResourceManager.GetString("XYZRadioButton_ToolTip", resourceCulture);
            }
        }
    }
}
