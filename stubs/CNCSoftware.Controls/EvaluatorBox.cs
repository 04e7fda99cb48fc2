// Stand-in for the maker's XAML control library: a text box for a value expression.
using System.Windows.Controls;

namespace CNCSoftware.Controls
{
    public class EvaluatorBox : TextBox
    {
    }
}
