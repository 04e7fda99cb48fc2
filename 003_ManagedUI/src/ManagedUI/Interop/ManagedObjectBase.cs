namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the small-arcs dialog's editor of its selection method: Value and IsEnabled read and set on the
    /// host's enum value, as every host enum editor.
    /// </summary>
    public abstract class ManagedObjectBase : HostEnumViewModel<ZENVEVEL.Interop.WireframePointSmallArcsManagerViewModel.SelectionMethod>
    {
        protected unsafe ManagedObjectBase(IEditableEnum* value)
            : base(value)
        {
        }
    }
}
