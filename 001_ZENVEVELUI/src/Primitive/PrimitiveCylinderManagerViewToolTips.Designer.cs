namespace ZENVEVEL.UI.Primitive
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PrimitiveCylinderManagerViewToolTips
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PrimitiveCylinderManagerViewToolTips()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZENVEVEL.UI.Primitive.PrimitiveCylinderManagerViewToolTips", typeof(PrimitiveCylinderManagerViewToolTips).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string AbsoluteRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("AbsoluteRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string ArcTextBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ArcTextBox_ToolTip", resourceCulture);
            }
        }

        public static string BothSidesRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("BothSidesRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string DefineVectorButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DefineVectorButton_ToolTip", resourceCulture);
            }
        }

        public static string DefinitionCenterPointButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DefinitionCenterPointButton_ToolTip", resourceCulture);
            }
        }

        public static string DefinitionEndpointsButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DefinitionEndpointsButton_ToolTip", resourceCulture);
            }
        }

        public static string DefinitionGeometryButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DefinitionGeometryButton_ToolTip", resourceCulture);
            }
        }

        public static string DefinitionThreeEdgesButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DefinitionThreeEdgesButton_ToolTip", resourceCulture);
            }
        }

        public static string DefinitionTwoEdgesButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DefinitionTwoEdgesButton_ToolTip", resourceCulture);
            }
        }

        public static string DoNotCreateModelHistoryCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DoNotCreateModelHistoryCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string HeightEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("HeightEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string IncrementalRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("IncrementalRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string ManualRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ManualRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string MeshRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MeshRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string OppositeSideRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("OppositeSideRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string RadiusEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("RadiusEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string ReselectBasePointButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ReselectBasePointButton_ToolTip", resourceCulture);
            }
        }

        public static string SelectedSideRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SelectedSideRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string SelectHeightButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SelectHeightButton_ToolTip", resourceCulture);
            }
        }

        public static string SelectRadiusButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SelectRadiusButton_ToolTip", resourceCulture);
            }
        }

        public static string SolidRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SolidRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string SurfaceRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SurfaceRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string SweepAngleEndEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SweepAngleEndEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string SweepAngleStartEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SweepAngleStartEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string TangentRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("TangentRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string VectorRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("VectorRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string XRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("XRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string YRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("YRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string ZRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ZRadioButton_ToolTip", resourceCulture);
            }
        }
    }
}
