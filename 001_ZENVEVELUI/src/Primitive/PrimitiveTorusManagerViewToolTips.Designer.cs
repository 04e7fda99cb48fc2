namespace ZENVEVEL.UI.Primitive
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PrimitiveTorusManagerViewToolTips
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PrimitiveTorusManagerViewToolTips()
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZENVEVEL.UI.Primitive.PrimitiveTorusManagerViewToolTips", typeof(PrimitiveTorusManagerViewToolTips).Assembly);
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

        public static string DefineVectorButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DefineVectorButton_ToolTip", resourceCulture);
            }
        }

        public static string DoNotCreateModelHistoryCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DoNotCreateModelHistoryCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string MeshRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MeshRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string RadiusInsideEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("RadiusInsideEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string RadiusOutsideEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("RadiusOutsideEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string ReselectBasePointButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ReselectBasePointButton_ToolTip", resourceCulture);
            }
        }

        public static string SelectRadiusInsideButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SelectRadiusInsideButton_ToolTip", resourceCulture);
            }
        }

        public static string SelectRadiusOutsideButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SelectRadiusOutsideButton_ToolTip", resourceCulture);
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
