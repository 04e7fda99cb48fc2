// Stand-in for the maker's XAML control library: a list box.
using System.Windows.Controls;

namespace CNCSoftware.Controls
{
    public class ResizableListBox : ListBox
    {
    }
}
