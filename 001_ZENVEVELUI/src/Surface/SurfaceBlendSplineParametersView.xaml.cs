/*
 * Hosts a WPF user control whose display texts come from its owner. It holds four localizable
 * label and radio-button strings and one non-localizable radio-button group name, each stored as a
 * string dependency property so XAML can set, style or bind them. After the template is applied,
 * each of the five properties is passed to a check from CNCSoftware.Controls.
 */
namespace ZENVEVEL.UI.Surface
{
    #region Using Directives

    using System.Windows;
    using System.Windows.Controls;

    using CNCSoftware.Controls;

    #endregion

    #region Xaml Class: SurfaceBlendSplineParametersView

    /// <summary>Interaction logic for SurfaceBlendSplineParametersView.xaml</summary>
    public partial class SurfaceBlendSplineParametersView : UserControl
    {
        #region Constructors

        /// <summary>Initializes a new instance of <see cref="SurfaceBlendSplineParametersView"/> class.</summary>
        public SurfaceBlendSplineParametersView()
        {
            // Loads the companion XAML, which builds the control's content, so it must run before
            // any named element from that markup is used.
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The Label localizability category marks this string as label text for WPF localization
        /// tools.
        /// </summary>
        [Localizability(LocalizationCategory.Label)]
        public string StartMagnitudeLabel
        {
            get
            {
                return (string)GetValue(StartMagnitudeLabelProperty);
            }

            set
            {
                SetValue(StartMagnitudeLabelProperty, value);
            }
        }

        /// <summary>
        /// Registered with FrameworkPropertyMetadata(null), so the default value is null. Bindings
        /// and XAML setters call SetValue on this field directly and skip the CLR wrapper above, so
        /// logic placed in that wrapper would not run for them.
        /// </summary>
        public static readonly DependencyProperty StartMagnitudeLabelProperty =
            DependencyProperty.Register("StartMagnitudeLabel", typeof(string), typeof(SurfaceBlendSplineParametersView), new FrameworkPropertyMetadata(null));

        [Localizability(LocalizationCategory.Label)]
        public string EndMagnitudeLabel
        {
            get
            {
                return (string)GetValue(EndMagnitudeLabelProperty);
            }

            set
            {
                SetValue(EndMagnitudeLabelProperty, value);
            }
        }

        public static readonly DependencyProperty EndMagnitudeLabelProperty =
            DependencyProperty.Register("EndMagnitudeLabel", typeof(string), typeof(SurfaceBlendSplineParametersView), new FrameworkPropertyMetadata(null));

        [Localizability(LocalizationCategory.Label)]
        public string DefinedDirectionRadioButtonContent
        {
            get
            {
                return (string)GetValue(DefinedDirectionRadioButtonContentProperty);
            }

            set
            {
                SetValue(DefinedDirectionRadioButtonContentProperty, value);
            }
        }

        public static readonly DependencyProperty DefinedDirectionRadioButtonContentProperty =
            DependencyProperty.Register("DefinedDirectionRadioButtonContent", typeof(string), typeof(SurfaceBlendSplineParametersView), new FrameworkPropertyMetadata(null));

        [Localizability(LocalizationCategory.Label)]
        public string OppositeDirectionRadioButtonContent
        {
            get
            {
                return (string)GetValue(OppositeDirectionRadioButtonContentProperty);
            }

            set
            {
                SetValue(OppositeDirectionRadioButtonContentProperty, value);
            }
        }

        public static readonly DependencyProperty OppositeDirectionRadioButtonContentProperty =
            DependencyProperty.Register("OppositeDirectionRadioButtonContent", typeof(string), typeof(SurfaceBlendSplineParametersView), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Marked NeverLocalize, unlike the four text properties, so localization tools leave this
        /// value untouched.
        /// </summary>
        [Localizability(LocalizationCategory.NeverLocalize)]
        public string RadioButtonGroupName
        {
            get
            {
                return (string)GetValue(RadioButtonGroupNameProperty);
            }

            set
            {
                SetValue(RadioButtonGroupNameProperty, value);
            }
        }

        /// <summary>
        /// Defaults to null like the other four properties, with no coercion or change callback
        /// attached.
        /// </summary>
        public static readonly DependencyProperty RadioButtonGroupNameProperty =
            DependencyProperty.Register("RadioButtonGroupName", typeof(string), typeof(SurfaceBlendSplineParametersView), new FrameworkPropertyMetadata(null));

        #endregion

        #region Methods

        public override void OnApplyTemplate()
        {
            // The base call runs first so the base control finishes its own template work before
            // the property checks.
            base.OnApplyTemplate();

            // The five properties are checked one by one in declaration order, and any new
            // dependency property registered above needs its own line here to be checked too.
            this.ThrowIfPropertyIsUnsetValue(StartMagnitudeLabelProperty);
            this.ThrowIfPropertyIsUnsetValue(EndMagnitudeLabelProperty);
            this.ThrowIfPropertyIsUnsetValue(DefinedDirectionRadioButtonContentProperty);
            this.ThrowIfPropertyIsUnsetValue(OppositeDirectionRadioButtonContentProperty);
            this.ThrowIfPropertyIsUnsetValue(RadioButtonGroupNameProperty);
        }

        #endregion
    }

    #endregion
}
