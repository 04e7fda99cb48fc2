using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace ZENVEVEL.UI.Drafting
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    public class DraftingSmartDimensionsManagerViewToolTips
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal DraftingSmartDimensionsManagerViewToolTips()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("ZENVEVEL.UI.Drafting.DraftingSmartDimensionsManagerViewToolTips", typeof(DraftingSmartDimensionsManagerViewToolTips).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string AngleSymbolComboBox_ToolTip
        {
            get { return ResourceManager.GetString("AngleSymbolComboBox_ToolTip", resourceCulture); }
        }
        public static string AngularPigTailCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("AngularPigTailCheckBox_ToolTip", resourceCulture); }
        }
        public static string ApplyToDimensionsAndNotesCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("ApplyToDimensionsAndNotesCheckBox_ToolTip", resourceCulture); }
        }
        public static string ApplyToLinearDimensionCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("ApplyToLinearDimensionCheckBox_ToolTip", resourceCulture); }
        }
        public static string ArrowHeightEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("ArrowHeightEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string ArrowStyleApplyOrdinateCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("ArrowStyleApplyOrdinateCheckBox_ToolTip", resourceCulture); }
        }
        public static string ArrowStyleComboBox_ToolTip
        {
            get { return ResourceManager.GetString("ArrowStyleComboBox_ToolTip", resourceCulture); }
        }
        public static string ArrowStyleFilledCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("ArrowStyleFilledCheckBox_ToolTip", resourceCulture); }
        }
        public static string ArrowWidthEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("ArrowWidthEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string AutoRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("AutoRadioButton_ToolTip", resourceCulture); }
        }
        public static string CenteredTextCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("CenteredTextCheckBox_ToolTip", resourceCulture); }
        }
        public static string CommaCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("CommaCheckBox_ToolTip", resourceCulture); }
        }
        public static string CoordinateFormatComboBox_ToolTip
        {
            get { return ResourceManager.GetString("CoordinateFormatComboBox_ToolTip", resourceCulture); }
        }
        public static string DecimalPlacesEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("DecimalPlacesEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string DiameterRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("DiameterRadioButton_ToolTip", resourceCulture); }
        }
        public static string DiameterSymbolComboBox_ToolTip
        {
            get { return ResourceManager.GetString("DiameterSymbolComboBox_ToolTip", resourceCulture); }
        }
        public static string DimensionButton_ToolTip
        {
            get { return ResourceManager.GetString("DimensionButton_ToolTip", resourceCulture); }
        }
        public static string DimensionTextBlock_ToolTip
        {
            get { return ResourceManager.GetString("DimensionTextBlock_ToolTip", resourceCulture); }
        }
        public static string DimensionTextHeightButton_ToolTip
        {
            get { return ResourceManager.GetString("DimensionTextHeightButton_ToolTip", resourceCulture); }
        }
        public static string DimensionTextHeightEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("DimensionTextHeightEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string DisplayGroupButton_ToolTip
        {
            get { return ResourceManager.GetString("DisplayGroupButton_ToolTip", resourceCulture); }
        }
        public static string EditTextButton_ToolTip
        {
            get { return ResourceManager.GetString("EditTextButton_ToolTip", resourceCulture); }
        }
        public static string FactorsButton_ToolTip
        {
            get { return ResourceManager.GetString("FactorsButton_ToolTip", resourceCulture); }
        }
        public static string FlipDirectionButton_ToolTip
        {
            get { return ResourceManager.GetString("FlipDirectionButton_ToolTip", resourceCulture); }
        }
        public static string FlipSweepButton_ToolTip
        {
            get { return ResourceManager.GetString("FlipSweepButton_ToolTip", resourceCulture); }
        }
        public static string FontButton_ToolTip
        {
            get { return ResourceManager.GetString("FontButton_ToolTip", resourceCulture); }
        }
        public static string FormatTypeComboBox_ToolTip
        {
            get { return ResourceManager.GetString("FormatTypeComboBox_ToolTip", resourceCulture); }
        }
        public static string FractionalUnitComboBox_ToolTip
        {
            get { return ResourceManager.GetString("FractionalUnitComboBox_ToolTip", resourceCulture); }
        }
        public static string HorizontalRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("HorizontalRadioButton_ToolTip", resourceCulture); }
        }
        public static string HvpAngleEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("HvpAngleEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string InsideRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("InsideRadioButton_ToolTip", resourceCulture); }
        }
        public static string LeadersBothRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("LeadersBothRadioButton_ToolTip", resourceCulture); }
        }
        public static string LeadersFirstRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("LeadersFirstRadioButton_ToolTip", resourceCulture); }
        }
        public static string LeadersNoneRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("LeadersNoneRadioButton_ToolTip", resourceCulture); }
        }
        public static string LeadersSecondRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("LeadersSecondRadioButton_ToolTip", resourceCulture); }
        }
        public static string LeadingZerosCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("LeadingZerosCheckBox_ToolTip", resourceCulture); }
        }
        public static string LegacyAspectRatioEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("LegacyAspectRatioEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string LegacyCharWidthEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("LegacyCharWidthEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string LegacyExtraSpacingEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("LegacyExtraSpacingEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string LegacyLinesBaseCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("LegacyLinesBaseCheckBox_ToolTip", resourceCulture); }
        }
        public static string LegacyLinesBottomCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("LegacyLinesBottomCheckBox_ToolTip", resourceCulture); }
        }
        public static string LegacyLinesCapCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("LegacyLinesCapCheckBox_ToolTip", resourceCulture); }
        }
        public static string LegacyLinesLeftCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("LegacyLinesLeftCheckBox_ToolTip", resourceCulture); }
        }
        public static string LegacyLinesOverCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("LegacyLinesOverCheckBox_ToolTip", resourceCulture); }
        }
        public static string LegacyLinesRightCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("LegacyLinesRightCheckBox_ToolTip", resourceCulture); }
        }
        public static string LegacyLinesTopCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("LegacyLinesTopCheckBox_ToolTip", resourceCulture); }
        }
        public static string LegacyLinesUnderCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("LegacyLinesUnderCheckBox_ToolTip", resourceCulture); }
        }
        public static string LegacyRotationEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("LegacyRotationEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string LegacySlantEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("LegacySlantEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string LegacySpacingFixedRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("LegacySpacingFixedRadioButton_ToolTip", resourceCulture); }
        }
        public static string LegacySpacingProportionalRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("LegacySpacingProportionalRadioButton_ToolTip", resourceCulture); }
        }
        public static string LockCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("LockCheckBox_ToolTip", resourceCulture); }
        }
        public static string MaintainPerpendicularCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("MaintainPerpendicularCheckBox_ToolTip", resourceCulture); }
        }
        public static string MaintainTheCurrentRatioRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("MaintainTheCurrentRatioRadioButton_ToolTip", resourceCulture); }
        }
        public static string MaintainTheCurrentValuesRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("MaintainTheCurrentValuesRadioButton_ToolTip", resourceCulture); }
        }
        public static string OrdinateNegativeSignsCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("OrdinateNegativeSignsCheckBox_ToolTip", resourceCulture); }
        }
        public static string OutsideRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("OutsideRadioButton_ToolTip", resourceCulture); }
        }
        public static string ParallelRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("ParallelRadioButton_ToolTip", resourceCulture); }
        }
        public static string PntDimAbsoluteCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("PntDimAbsoluteCheckBox_ToolTip", resourceCulture); }
        }
        public static string PntDimLabelComboBox_ToolTip
        {
            get { return ResourceManager.GetString("PntDimLabelComboBox_ToolTip", resourceCulture); }
        }
        public static string RadiusRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("RadiusRadioButton_ToolTip", resourceCulture); }
        }
        public static string RadiusSymbolComboBox_ToolTip
        {
            get { return ResourceManager.GetString("RadiusSymbolComboBox_ToolTip", resourceCulture); }
        }
        public static string ResetAccordingToFactorsRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("ResetAccordingToFactorsRadioButton_ToolTip", resourceCulture); }
        }
        public static string ResetButton_ToolTip
        {
            get { return ResourceManager.GetString("ResetButton_ToolTip", resourceCulture); }
        }
        public static string ScaleEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("ScaleEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string SelectButton_ToolTip
        {
            get { return ResourceManager.GetString("SelectButton_ToolTip", resourceCulture); }
        }
        public static string ShowWhenDraggingCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("ShowWhenDraggingCheckBox_ToolTip", resourceCulture); }
        }
        public static string SmartModeCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("SmartModeCheckBox_ToolTip", resourceCulture); }
        }
        public static string SolidRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("SolidRadioButton_ToolTip", resourceCulture); }
        }
        public static string StandardRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("StandardRadioButton_ToolTip", resourceCulture); }
        }
        public static string TextOrientationAlignedRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("TextOrientationAlignedRadioButton_ToolTip", resourceCulture); }
        }
        public static string TextOrientationUnidirectionalRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("TextOrientationUnidirectionalRadioButton_ToolTip", resourceCulture); }
        }
        public static string ToleranceDinNumEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("ToleranceDinNumEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string ToleranceDinStrEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("ToleranceDinStrEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string ToleranceText1AddSymbolButton_ToolTip
        {
            get { return ResourceManager.GetString("ToleranceText1AddSymbolButton_ToolTip", resourceCulture); }
        }
        public static string ToleranceText1Block_ToolTip
        {
            get { return ResourceManager.GetString("ToleranceText1Block_ToolTip", resourceCulture); }
        }
        public static string ToleranceText2AddSymbolButton_ToolTip
        {
            get { return ResourceManager.GetString("ToleranceText2AddSymbolButton_ToolTip", resourceCulture); }
        }
        public static string ToleranceText2Block_ToolTip
        {
            get { return ResourceManager.GetString("ToleranceText2Block_ToolTip", resourceCulture); }
        }
        public static string ToleranceTextHeightEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("ToleranceTextHeightEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string ToleranceTypeComboBox_ToolTip
        {
            get { return ResourceManager.GetString("ToleranceTypeComboBox_ToolTip", resourceCulture); }
        }
        public static string ToleranceValue1EvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("ToleranceValue1EvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string ToleranceValue2EvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("ToleranceValue2EvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string TrailingZerosCheckBox_ToolTip
        {
            get { return ResourceManager.GetString("TrailingZerosCheckBox_ToolTip", resourceCulture); }
        }
        public static string VerticalRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("VerticalRadioButton_ToolTip", resourceCulture); }
        }
        public static string WitnessBothRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("WitnessBothRadioButton_ToolTip", resourceCulture); }
        }
        public static string WitnessExtensionEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("WitnessExtensionEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string WitnessFirstRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("WitnessFirstRadioButton_ToolTip", resourceCulture); }
        }
        public static string WitnessGapEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("WitnessGapEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string WitnessNoneRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("WitnessNoneRadioButton_ToolTip", resourceCulture); }
        }
        public static string WitnessSecondRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("WitnessSecondRadioButton_ToolTip", resourceCulture); }
        }
    }
}
