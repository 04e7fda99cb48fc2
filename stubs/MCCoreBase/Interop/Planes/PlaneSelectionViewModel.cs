// Stand-in for the maker's MCCoreBase library: the plane a dialog works in.
using System;
using System.ComponentModel;

namespace MCCoreBase.Interop.Planes
{
    /// <summary>
    /// View model of a plane selection, shown as a property of a dialog view model that disposes
    /// it when the property is destroyed.
    /// </summary>
    public class PlaneSelectionViewModel : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void Dispose()
        {
            PropertyChanged = null;
        }
    }
}
