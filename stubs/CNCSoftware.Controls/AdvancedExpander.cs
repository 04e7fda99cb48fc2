// Stand-in for the maker's XAML control library: an expander.
using System.Windows.Controls;

namespace CNCSoftware.Controls
{
    public class AdvancedExpander : Expander
    {
    }
}
