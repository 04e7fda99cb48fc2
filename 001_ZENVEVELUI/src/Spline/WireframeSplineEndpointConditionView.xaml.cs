/*
 * User control that exposes six host-supplied strings as dependency properties for its XAML to
 * bind to, each registered with a null default. Three are labels for a point, a direction and an
 * angle, two are captions for a pair of radio buttons, and one is a group name. Each CLR wrapper
 * only reads and writes its registered property. OnApplyTemplate runs the base behaviour first and
 * then passes each of the six properties to DependencyObjectHelpers.ThrowIfPropertyIsUnsetValue.
 */
using System.Windows;
using System.Windows.Controls;
using CNCSoftware.Controls;

namespace ZENVEVEL.UI.Spline
{
    public partial class WireframeSplineEndpointConditionView : UserControl
    {
        public WireframeSplineEndpointConditionView()
        {
            // Builds the child elements from the paired XAML; values a host sets in markup arrive
            // after this returns, which is why the checks sit in OnApplyTemplate.
            this.InitializeComponent();
        }

        /// <summary>
        /// Registered with a null default; the name string must match the
        /// EndpointConditionPointLabel wrapper for XAML attributes and bindings to reach this
        /// property.
        /// </summary>
        public static readonly DependencyProperty EndpointConditionPointLabelProperty =
            DependencyProperty.Register("EndpointConditionPointLabel", typeof(string), typeof(WireframeSplineEndpointConditionView), new FrameworkPropertyMetadata(null));

        [Localizability(LocalizationCategory.Label)]
        public string EndpointConditionPointLabel
        {
            // Bindings and XAML call SetValue directly and bypass this wrapper, so getter or
            // setter logic would not run for them.
            get { return (string)GetValue(EndpointConditionPointLabelProperty); }
            set { SetValue(EndpointConditionPointLabelProperty, value); }
        }

        public static readonly DependencyProperty EndpointConditionDirectionLabelProperty =
            DependencyProperty.Register("EndpointConditionDirectionLabel", typeof(string), typeof(WireframeSplineEndpointConditionView), new FrameworkPropertyMetadata(null));

        [Localizability(LocalizationCategory.Label)]
        public string EndpointConditionDirectionLabel
        {
            get { return (string)GetValue(EndpointConditionDirectionLabelProperty); }
            set { SetValue(EndpointConditionDirectionLabelProperty, value); }
        }

        public static readonly DependencyProperty EndpointConditionAngleLabelProperty =
            DependencyProperty.Register("EndpointConditionAngleLabel", typeof(string), typeof(WireframeSplineEndpointConditionView), new FrameworkPropertyMetadata(null));

        [Localizability(LocalizationCategory.Label)]
        public string EndpointConditionAngleLabel
        {
            get { return (string)GetValue(EndpointConditionAngleLabelProperty); }
            set { SetValue(EndpointConditionAngleLabelProperty, value); }
        }

        public static readonly DependencyProperty EndpointConditionGroupNameProperty =
            DependencyProperty.Register("EndpointConditionGroupName", typeof(string), typeof(WireframeSplineEndpointConditionView), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Marked NeverLocalize, unlike the five Label-category properties, so localization tools
        /// treat the group name as an identifier rather than display text.
        /// </summary>
        [Localizability(LocalizationCategory.NeverLocalize)]
        public string EndpointConditionGroupName
        {
            get { return (string)GetValue(EndpointConditionGroupNameProperty); }
            set { SetValue(EndpointConditionGroupNameProperty, value); }
        }

        /// <summary>
        /// The two radio-button captions are separate properties, each set independently by the
        /// host with its own null default.
        /// </summary>
        public static readonly DependencyProperty EndpointConditionRadioButton1ContentProperty =
            DependencyProperty.Register("EndpointConditionRadioButton1Content", typeof(string), typeof(WireframeSplineEndpointConditionView), new FrameworkPropertyMetadata(null));

        [Localizability(LocalizationCategory.Label)]
        public string EndpointConditionRadioButton1Content
        {
            get { return (string)GetValue(EndpointConditionRadioButton1ContentProperty); }
            set { SetValue(EndpointConditionRadioButton1ContentProperty, value); }
        }

        public static readonly DependencyProperty EndpointConditionRadioButton2ContentProperty =
            DependencyProperty.Register("EndpointConditionRadioButton2Content", typeof(string), typeof(WireframeSplineEndpointConditionView), new FrameworkPropertyMetadata(null));

        [Localizability(LocalizationCategory.Label)]
        public string EndpointConditionRadioButton2Content
        {
            get { return (string)GetValue(EndpointConditionRadioButton2ContentProperty); }
            set { SetValue(EndpointConditionRadioButton2ContentProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Each of the six registered properties gets its own check line; a property added to
            // this control is only checked if a matching line is added here.
            DependencyObjectHelpers.ThrowIfPropertyIsUnsetValue(this, EndpointConditionPointLabelProperty);
            DependencyObjectHelpers.ThrowIfPropertyIsUnsetValue(this, EndpointConditionDirectionLabelProperty);
            DependencyObjectHelpers.ThrowIfPropertyIsUnsetValue(this, EndpointConditionAngleLabelProperty);
            DependencyObjectHelpers.ThrowIfPropertyIsUnsetValue(this, EndpointConditionGroupNameProperty);
            DependencyObjectHelpers.ThrowIfPropertyIsUnsetValue(this, EndpointConditionRadioButton1ContentProperty);
            DependencyObjectHelpers.ThrowIfPropertyIsUnsetValue(this, EndpointConditionRadioButton2ContentProperty);
        }
    }
}
