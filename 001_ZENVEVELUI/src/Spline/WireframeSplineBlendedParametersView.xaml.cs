/*
 * User control that exposes five host-supplied strings as dependency properties, each defaulting
 * to null, for its XAML to bind to: a reselect caption, a magnitude label, two direction
 * radio-button captions and a radio-button group name. Each plain CLR wrapper reads and writes its
 * registered property. OnApplyTemplate runs the base behaviour and then passes each of the five
 * properties to DependencyObjectHelpers.ThrowIfPropertyIsUnsetValue.
 */
using System.Windows;
using System.Windows.Controls;
using CNCSoftware.Controls;

namespace ZENVEVEL.UI.Spline
{
    public partial class WireframeSplineBlendedParametersView : UserControl
    {
        public WireframeSplineBlendedParametersView()
        {
            // Loads the paired XAML; a host's attribute values are applied only after the
            // constructor returns, so a check here would see only the null defaults.
            this.InitializeComponent();
        }

        /// <summary>
        /// The registered name string must match the ReselectButtonContent wrapper so that XAML
        /// attributes and bindings resolve to this same property.
        /// </summary>
        public static readonly DependencyProperty ReselectButtonContentProperty =
            DependencyProperty.Register("ReselectButtonContent", typeof(string), typeof(WireframeSplineBlendedParametersView), new FrameworkPropertyMetadata(null));

        [Localizability(LocalizationCategory.Label)]
        public string ReselectButtonContent
        {
            // WPF bindings and XAML write through SetValue directly and skip this wrapper, so
            // logic added to a getter or setter would not run for them.
            get { return (string)GetValue(ReselectButtonContentProperty); }
            set { SetValue(ReselectButtonContentProperty, value); }
        }

        public static readonly DependencyProperty MagnitudeLabelProperty =
            DependencyProperty.Register("MagnitudeLabel", typeof(string), typeof(WireframeSplineBlendedParametersView), new FrameworkPropertyMetadata(null));

        [Localizability(LocalizationCategory.Label)]
        public string MagnitudeLabel
        {
            get { return (string)GetValue(MagnitudeLabelProperty); }
            set { SetValue(MagnitudeLabelProperty, value); }
        }

        public static readonly DependencyProperty DefinedDirectionRadioButtonContentProperty =
            DependencyProperty.Register("DefinedDirectionRadioButtonContent", typeof(string), typeof(WireframeSplineBlendedParametersView), new FrameworkPropertyMetadata(null));

        [Localizability(LocalizationCategory.Label)]
        public string DefinedDirectionRadioButtonContent
        {
            get { return (string)GetValue(DefinedDirectionRadioButtonContentProperty); }
            set { SetValue(DefinedDirectionRadioButtonContentProperty, value); }
        }

        public static readonly DependencyProperty OppositeDirectionRadioButtonContentProperty =
            DependencyProperty.Register("OppositeDirectionRadioButtonContent", typeof(string), typeof(WireframeSplineBlendedParametersView), new FrameworkPropertyMetadata(null));

        [Localizability(LocalizationCategory.Label)]
        public string OppositeDirectionRadioButtonContent
        {
            get { return (string)GetValue(OppositeDirectionRadioButtonContentProperty); }
            set { SetValue(OppositeDirectionRadioButtonContentProperty, value); }
        }

        public static readonly DependencyProperty RadioButtonGroupNameProperty =
            DependencyProperty.Register("RadioButtonGroupName", typeof(string), typeof(WireframeSplineBlendedParametersView), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// NeverLocalize, unlike the Label properties, marks this value as an identifier that
        /// localization tools leave untranslated.
        /// </summary>
        [Localizability(LocalizationCategory.NeverLocalize)]
        public string RadioButtonGroupName
        {
            get { return (string)GetValue(RadioButtonGroupNameProperty); }
            set { SetValue(RadioButtonGroupNameProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // All five registered properties are checked here, and a property added later is only
            // checked if it gets its own line.
            DependencyObjectHelpers.ThrowIfPropertyIsUnsetValue(this, ReselectButtonContentProperty);
            DependencyObjectHelpers.ThrowIfPropertyIsUnsetValue(this, MagnitudeLabelProperty);
            DependencyObjectHelpers.ThrowIfPropertyIsUnsetValue(this, DefinedDirectionRadioButtonContentProperty);
            DependencyObjectHelpers.ThrowIfPropertyIsUnsetValue(this, OppositeDirectionRadioButtonContentProperty);
            DependencyObjectHelpers.ThrowIfPropertyIsUnsetValue(this, RadioButtonGroupNameProperty);
        }
    }
}
