/*
 * Provides the code-behind for a bounding box panel, whose layout comes from its markup, plus a
 * static class that supplies localized tooltip strings. The view's constructor only builds the
 * tree defined in the markup. The tooltip class keeps two static fields that all of its properties
 * share: a resource manager created on first use, and an optional culture. Every tooltip property
 * passes a fixed key and the shared culture to that manager. Setting Culture therefore changes the
 * language of every later lookup, while strings that were already read keep their old text.
 */
namespace ZENVEVEL.UI.BoundingBox
{
    using System.Windows.Controls;

    public partial class BoundingBoxManagerView : UserControl
    {
        /// <summary>
        /// InitializeComponent loads the markup and assigns its named elements to fields, so
        /// members that use those elements only work after it returns.
        /// </summary>
        public  BoundingBoxManagerView ()
        {
            this.InitializeComponent();
        }
    }

    /// <summary>
    /// Static lookup of tooltip strings backed by an embedded resource. Its manifest name must
    /// equal the base name given to the ResourceManager below. All members are static, so an
    /// instance would carry no state.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class BoundingBoxManagerViewToolTips
    {
        /// <summary>
        /// Cached manager: null until ResourceManager is first read, then reused for every lookup
        /// in this class.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Culture passed to every GetString call. It is null by default, which makes the manager
        /// use the thread's current UI culture at the moment of each lookup.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The internal constructor keeps code outside this assembly from creating instances, and
        /// the attribute silences the analyzer warning that it is never called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BoundingBoxManagerViewToolTips ()
        {
        }

        /// <summary>
        /// Hidden from default member lists by the EditorBrowsable attribute, but still public.
        /// Every tooltip property below goes through this getter.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Only the first read creates a manager; later reads skip this block and return
                // the same instance.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource's manifest name, namespace
                    // plus class name. If either is renamed without the resource, the first
                    // GetString call throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZENVEVEL.UI.BoundingBox.BoundingBoxManagerViewToolTips", typeof(BoundingBoxManagerViewToolTips).Assembly);
                    // The manager is built in a local first, so the field only ever holds a fully
                    // constructed manager.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Static and shared by every tooltip property in this class. Set it before reading
        /// tooltips to force a language other than the current UI culture.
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
                // No check is made on the value; assigning null returns lookups to following the
                // current UI culture.
                resourceCulture = value;
            }
        }

        /// <summary>
        /// The string is read anew on every get. For example, with Culture null and a UI culture of
        /// fr-FR, the lookup tries fr-FR, then fr, then the neutral resources, and yields null if
        /// no level has the key.
        /// </summary>
        public static string AbsoluteRadioButton_ToolTip
        {
            get
            {
                // Keys are matched case-sensitively because IgnoreCase is left at its default.
                // Only this string decides the entry; the property name plays no part in the
                // lookup.
                return ResourceManager.GetString("AbsoluteRadioButton_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// A missing entry gives null rather than an empty string, so a caller that concatenates or
        /// measures the text must allow for null.
        /// </summary>
        public static string AdditionalOffsetEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("AdditionalOffsetEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string AllShownRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("AllShownRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string BothDirectionsCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("BothDirectionsCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string CenterOnAxisCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("CenterOnAxisCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string CenterPointCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("CenterPointCheckBox_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// The HeaderToolTip suffix is part of the key and must match the resource entry exactly;
        /// it does not follow the plain _ToolTip pattern.
        /// </summary>
        public static string CreateToolPlaneAdvancedExpander_HeaderToolTip
        {
            get
            {
                return ResourceManager.GetString("CreateToolPlaneAdvancedExpander_HeaderToolTip", resourceCulture);
            }
        }

        public static string CylindricalRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("CylindricalRadioButton_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Adding a tooltip takes two steps: a resource entry and a property whose key string
        /// matches it. Either one alone gives a null string or an unused entry.
        /// </summary>
        public static string CylindricalRadiusEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("CylindricalRadiusEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string CylindricalSettingsOriginCanvas_ToolTip
        {
            get
            {
                return ResourceManager.GetString("CylindricalSettingsOriginCanvas_ToolTip", resourceCulture);
            }
        }

        public static string EntitiesSelectButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("EntitiesSelectButton_ToolTip", resourceCulture);
            }
        }

        public static string FaceCenterPointsCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("FaceCenterPointsCheckBox_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This key is looked up only in this class's resource. The same key name in another
        /// tooltip class reads a different resource, and the two never collide.
        /// </summary>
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

        public static string LinesAndArcsCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LinesAndArcsCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string ManualRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ManualRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string MeshCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MeshCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string MinimumVolumeRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MinimumVolumeRadioButton_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// GetString throws InvalidOperationException if an entry with this key exists but holds
        /// something other than a string.
        /// </summary>
        public static string OffsetToleranceEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("OffsetToleranceEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Each orientation choice has its own key, so each one can be translated or changed
        /// without affecting the others.
        /// </summary>
        public static string OrientationAutoRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("OrientationAutoRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string OrientationCplaneRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("OrientationCplaneRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string OrientationFaceRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("OrientationFaceRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string OrientationManualRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("OrientationManualRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string PointsCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("PointsCheckBox_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// The manager caches the resource set it loads for each culture, so after the first read
        /// in a culture, later reads do not load the resource again.
        /// </summary>
        public static string RectangularRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("RectangularRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string RectangularSettingsOriginCanvas_ToolTip
        {
            get
            {
                return ResourceManager.GetString("RectangularSettingsOriginCanvas_ToolTip", resourceCulture);
            }
        }

        public static string SelectOrientationFaceButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SelectOrientationFaceButton_ToolTip", resourceCulture);
            }
        }

        public static string SelectOrientationManualButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SelectOrientationManualButton_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Properties are sorted alphabetically by key, which makes it easy to see where a new key
        /// belongs and whether it already exists.
        /// </summary>
        public static string SetAsCurrentToolPlaneCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SetAsCurrentToolPlaneCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string SetWCSFromNewToolPlaneCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SetWCSFromNewToolPlaneCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string SilhouetteBoundaryRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SilhouetteBoundaryRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string SolidsCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SolidsCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string SphericalRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SphericalRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string SphericalRadiusEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SphericalRadiusEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Reading any property here before the resource is embedded fails inside GetString, not
        /// when the class is first touched; the manager is only built on first use.
        /// </summary>
        public static string ToolPlaneNameTextBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ToolPlaneNameTextBox_ToolTip", resourceCulture);
            }
        }

        public static string VolumeTextBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("VolumeTextBox_ToolTip", resourceCulture);
            }
        }

        public static string WrapRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("WrapRadioButton_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Like every property here, this getter does no caching of its own; each call goes through
        /// ResourceManager and the current value of Culture.
        /// </summary>
        public static string XEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("XEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string XRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("XRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string YEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("YEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string YRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("YRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string ZEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ZEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Culture is read on each call, so changing it between two reads of this property can
        /// return two different texts.
        /// </summary>
        public static string ZRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ZRadioButton_ToolTip", resourceCulture);
            }
        }
    }

}
