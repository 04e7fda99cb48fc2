using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace ZENVEVEL.UI.Curve
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    public class WireframeCurveFlowlineManagerViewToolTips
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal WireframeCurveFlowlineManagerViewToolTips()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("ZENVEVEL.UI.Curve.WireframeCurveFlowlineManagerViewToolTips", typeof(WireframeCurveFlowlineManagerViewToolTips).Assembly);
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

        public static string BothRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("BothRadioButton_ToolTip", resourceCulture); }
        }
        public static string ChordHeightRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("ChordHeightRadioButton_ToolTip", resourceCulture); }
        }
        public static string ChordHeightToleranceEvaluatorBox_ToolTip
        {
            get { return ResourceManager.GetString("ChordHeightToleranceEvaluatorBox_ToolTip", resourceCulture); }
        }
        public static string DistanceRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("DistanceRadioButton_ToolTip", resourceCulture); }
        }
        public static string FlipButton_ToolTip
        {
            get { return ResourceManager.GetString("FlipButton_ToolTip", resourceCulture); }
        }
        public static string NumberRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("NumberRadioButton_ToolTip", resourceCulture); }
        }
        public static string PatchBoundariesRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("PatchBoundariesRadioButton_ToolTip", resourceCulture); }
        }
        public static string ReselectButton_ToolTip
        {
            get { return ResourceManager.GetString("ReselectButton_ToolTip", resourceCulture); }
        }
        public static string SelectionNameTextBox_ToolTip
        {
            get { return ResourceManager.GetString("SelectionNameTextBox_ToolTip", resourceCulture); }
        }
        public static string URadioButton_ToolTip
        {
            get { return ResourceManager.GetString("URadioButton_ToolTip", resourceCulture); }
        }
        public static string VRadioButton_ToolTip
        {
            get { return ResourceManager.GetString("VRadioButton_ToolTip", resourceCulture); }
        }
    }
}
