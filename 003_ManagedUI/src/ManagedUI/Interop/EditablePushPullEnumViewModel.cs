namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the cylinder dialog's editor of its push/pull method (PushPullBy): Value and IsEnabled read and set
    /// on the host's enum value, as every host enum editor.
    /// </summary>
    public abstract class EditablePushPullEnumViewModel : HostEnumViewModel<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PushPullMethod>
    {
        protected unsafe EditablePushPullEnumViewModel(IEditableEnum* value)
            : base(value)
        {
        }
    }
}
