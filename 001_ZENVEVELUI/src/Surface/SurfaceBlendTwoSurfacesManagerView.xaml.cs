namespace ZENVEVEL.UI.Surface
{
    #region Using Directives

    using System.Windows.Controls;

    #endregion

    #region Xaml Class: SurfaceBlendTwoSurfacesManagerView

    /// <summary>Interaction logic for SurfaceBlendTwoSurfacesManagerView.xaml</summary>
    public partial class SurfaceBlendTwoSurfacesManagerView : UserControl
    {
        #region Constructors

        /// <summary>Initializes a new instance of <see cref="SurfaceBlendTwoSurfacesManagerView"/> class.</summary>
        public SurfaceBlendTwoSurfacesManagerView()
        {
            InitializeComponent();
        }

        #endregion
    }

    #endregion

    #region Class: SurfaceBlendTwoSurfacesManagerViewToolTips

    /// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class SurfaceBlendTwoSurfacesManagerViewToolTips
    {
        #region Static Fields

        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        #endregion

        #region Constructors

        internal SurfaceBlendTwoSurfacesManagerViewToolTips()
        {
        }

        #endregion

        #region Static Properties

        /// <summary>Returns the cached ResourceManager instance used by this class.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("ZENVEVEL.UI.Surface.SurfaceBlendTwoSurfacesManagerViewToolTips", typeof(SurfaceBlendTwoSurfacesManagerViewToolTips).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>Overrides the current thread's CurrentUICulture property for all resource lookups using this strongly typed resource class.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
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

        public static string KeepBothSurfacesRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("KeepBothSurfacesRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string KeepCurvesCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("KeepCurvesCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string KeepFirstSurfaceRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("KeepFirstSurfaceRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string KeepSecondSurfaceRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("KeepSecondSurfaceRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string ModifyButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ModifyButton_ToolTip", resourceCulture);
            }
        }

        public static string ReselectSurface1Button_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ReselectSurface1Button_ToolTip", resourceCulture);
            }
        }

        public static string ReselectSurface2Button_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ReselectSurface2Button_ToolTip", resourceCulture);
            }
        }

        public static string TrimBothSurfacesRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("TrimBothSurfacesRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string TrimFirstSurfaceRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("TrimFirstSurfaceRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string TrimSecondSurfaceRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("TrimSecondSurfaceRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string TrimSurfacesCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("TrimSurfacesCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string TwistButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("TwistButton_ToolTip", resourceCulture);
            }
        }

        #endregion
    }

    #endregion
}
