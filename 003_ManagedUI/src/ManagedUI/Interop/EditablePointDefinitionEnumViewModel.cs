namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the cylinder dialog's editor of its point definition method (PointDefinitionBy): Value and IsEnabled read and set
    /// on the host's enum value, as every host enum editor.
    /// </summary>
    public abstract class EditablePointDefinitionEnumViewModel : HostEnumViewModel<ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod>
    {
        protected unsafe EditablePointDefinitionEnumViewModel(IEditableEnum* value)
            : base(value)
        {
        }
    }
}
