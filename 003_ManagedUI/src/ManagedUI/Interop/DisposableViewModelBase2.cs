namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the circle-edge-point dialog's editor of its geometry type: Value and IsEnabled read and set on the
    /// host's enum value, as every host enum editor.
    /// </summary>
    public abstract class DisposableViewModelBase2 : HostEnumViewModel<ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType>
    {
        protected unsafe DisposableViewModelBase2(IEditableEnum* value)
            : base(value)
        {
        }
    }
}
