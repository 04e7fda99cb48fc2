/*
 * Provides the code-behind for a letters panel, plus a static source of its localized tooltip
 * strings. The constructor loads the markup and leaves menu setup to the Loaded event. The Loaded
 * handler gives the letters text box a context menu whose cut, copy and paste items act on that
 * box. The tooltip class keeps a lazily created resource manager and an optional culture in static
 * fields that all its properties share. Each property looks up its own key through them, so a
 * change to Culture applies to every later read.
 */
namespace ZENVEVEL.UI.CreateLetters
{
    using System.Resources;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class WireframeCreateLettersManagerView : UserControl
    {
        public  WireframeCreateLettersManagerView ()
        {
            // Must run first: it creates LettersTextBox, which OnLoaded uses.
            this.InitializeComponent();
            // The handler is never unsubscribed. Loaded can fire again each time the control
            // re-enters a visual tree, and each time a new menu replaces the previous one.
            this.Loaded += this.OnLoaded;
        }

        private void OnLoaded (object sender, RoutedEventArgs e)
        {
            // A new menu is built on each load, so no menu instance is shared across loads.
            var contextMenu = new ContextMenu();
            // CommandTarget sends the command to the text box instead of whatever element has
            // keyboard focus. Each item takes its header and enabled state from the command and
            // that box; for example, Cut and Copy are disabled while nothing is selected.
            contextMenu.Items.Add(new MenuItem { Command = ApplicationCommands.Cut, CommandTarget = this.LettersTextBox });
            contextMenu.Items.Add(new MenuItem { Command = ApplicationCommands.Copy, CommandTarget = this.LettersTextBox });
            contextMenu.Items.Add(new MenuItem { Command = ApplicationCommands.Paste, CommandTarget = this.LettersTextBox });

            // Assigning replaces any context menu that the markup or an earlier load had set.
            this.LettersTextBox.ContextMenu = contextMenu;
        }
    }

    /// <summary>
    /// Uses the same lazy pattern as the bounding box tooltips, but with its own resource. Keys
    /// such as HeightEvaluatorBox_ToolTip here never read the other class's text.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class WireframeCreateLettersManagerViewToolTips
    {
        /// <summary>
        /// Null until ResourceManager is first read, then kept for the life of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Shared by all properties below. Null means each lookup uses the thread's current UI
        /// culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The internal constructor keeps outside code from creating instances of a class that has
        /// only static members.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WireframeCreateLettersManagerViewToolTips ()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Only the first read builds a manager; every later read returns the cached one.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match this resource's manifest name. Renaming the
                    // namespace or the class without the resource makes lookups throw
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZENVEVEL.UI.CreateLetters.WireframeCreateLettersManagerViewToolTips", typeof(WireframeCreateLettersManagerViewToolTips).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Setting it changes the language of every tooltip read afterwards, but not strings that
        /// were already read.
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

        /// <summary>
        /// Each getter looks up its key through the shared manager and culture, and yields null if
        /// no culture in the fallback chain has that key.
        /// </summary>
        public static string AddSymbolButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("AddSymbolButton_ToolTip", resourceCulture);
            }
        }

        public static string ArcRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ArcRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string BottomRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("BottomRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string BrowseButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("BrowseButton_ToolTip", resourceCulture);
            }
        }

        public static string FontComboBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("FontComboBox_ToolTip", resourceCulture);
            }
        }

        public static string FontFolderTextBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("FontFolderTextBox_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// The key is matched case-sensitively and must equal the resource entry name exactly.
        /// </summary>
        public static string HeightEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("HeightEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string HorizontalRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("HorizontalRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string LettersTextBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LettersTextBox_ToolTip", resourceCulture);
            }
        }

        public static string LoadFileButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("LoadFileButton_ToolTip", resourceCulture);
            }
        }

        public static string RadiusEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("RadiusEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Adding a tooltip needs both a resource entry and a property with the same key string.
        /// </summary>
        public static string ReselectBasePointButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ReselectBasePointButton_ToolTip", resourceCulture);
            }
        }

        public static string SelectChainButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SelectChainButton_ToolTip", resourceCulture);
            }
        }

        public static string SelectTrueTypeButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SelectTrueTypeButton_ToolTip", resourceCulture);
            }
        }

        public static string SetNoteTextButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SetNoteTextButton_ToolTip", resourceCulture);
            }
        }

        public static string SpacingEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SpacingEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string TopOfChainRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("TopOfChainRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string TopRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("TopRadioButton_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Culture is read at each call, so switching it between reads returns text in the new
        /// language.
        /// </summary>
        public static string VerticalRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("VerticalRadioButton_ToolTip", resourceCulture);
            }
        }
    }
}
