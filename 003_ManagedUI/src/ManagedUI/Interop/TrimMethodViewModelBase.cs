namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the fillet-to-surfaces dialog's editor of its trim surfaces method: Value and
    /// IsEnabled as the view binds them, read and set on the host's value.
    /// </summary>
    public abstract class TrimMethodViewModelBase : HostEnumViewModel<ZENVEVEL.Interop.SurfaceFilletToSurfacesManagerViewModel.TrimSurfacesMethod>
    {
        protected unsafe TrimMethodViewModelBase(IEditableEnum* value)
            : base(value)
        {
        }
    }
}
