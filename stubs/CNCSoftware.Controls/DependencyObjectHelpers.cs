// Stand-in for the maker's XAML control library: checks on dependency properties.
using System;
using System.Windows;

namespace CNCSoftware.Controls
{
    public static class DependencyObjectHelpers
    {
        // Throws when the host has given the property no value of its own.
        public static void ThrowIfPropertyIsUnsetValue(this DependencyObject dependencyObject, DependencyProperty property)
        {
            if (dependencyObject.ReadLocalValue(property) == DependencyProperty.UnsetValue)
            {
                throw new InvalidOperationException(string.Format("{0}.{1} must be set.", dependencyObject.GetType().Name, property.Name));
            }
        }
    }
}
