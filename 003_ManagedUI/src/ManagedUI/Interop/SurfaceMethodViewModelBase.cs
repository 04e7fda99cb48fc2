namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the fillet-to-surfaces dialog's editor of its original surface method: Value and
    /// IsEnabled as the view binds them, read and set on the host's value.
    /// </summary>
    public abstract class SurfaceMethodViewModelBase : HostEnumViewModel<ZENVEVEL.Interop.SurfaceFilletToSurfacesManagerViewModel.OriginalSurfaceMethod>
    {
        protected unsafe SurfaceMethodViewModelBase(IEditableEnum* value)
            : base(value)
        {
        }
    }
}
