namespace ZENVEVEL.UI.Drafting
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class DraftingHoleTableManagerViewToolTips
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal DraftingHoleTableManagerViewToolTips()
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
                if ((resourceMan is null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZENVEVEL.UI.Drafting.DraftingHoleTableManagerViewToolTips", typeof(DraftingHoleTableManagerViewToolTips).Assembly);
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

        public static string ActiveReportsCreateButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ActiveReportsCreateButton_ToolTip", resourceCulture);
            }
        }

        public static string BodiesCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("BodiesCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string CenterRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("CenterRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string CountRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("CountRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string DeleteAllButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DeleteAllButton_ToolTip", resourceCulture);
            }
        }

        public static string DiameterRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DiameterRadioButton_ToolTip", resourceCulture);
            }
        }
        
        public static string DisplayArrowsCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DisplayArrowsCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string DisplayAs2DCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DisplayAs2DCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string DisplayTableCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DisplayTableCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string EdgesCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("EdgesCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string EndpointRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("EndpointRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string FacesCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("FacesCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string HolesListBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("HolesListBox_ToolTip", resourceCulture);
            }
        }

        public static string LocationsRelativeToCPlaneRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LocationsRelativeToCPlaneRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string LocationsRelativeToTPlaneRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LocationsRelativeToTPlaneRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string LocationsRelativeToWCSRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LocationsRelativeToWCSRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string LocationsRelativeToWorldRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LocationsRelativeToWorldRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string MaximumHeightEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MaximumHeightEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string MidpointRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MidpointRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string PercentageOfDiameterEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("PercentageOfDiameterEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string RadiusRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("RadiusRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string RelativeToOriginCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("RelativeToOriginCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string ReverseDirectionButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ReverseDirectionButton_ToolTip", resourceCulture);
            }
        }

        public static string TableMoveButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("TableMoveButton_ToolTip", resourceCulture);
            }
        }

        public static string TextHeightEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("TextHeightEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string WireframeCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("WireframeCheckBox_ToolTip", resourceCulture);
            }
        }
    }
}
