namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the smart dimensions dialog's editor of its tolerance height method, on the host's enum value.
    /// </summary>
    public abstract class ToleranceHeightMethodEditor : EditableEnumEditor<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ToleranceHeightMethod>
    {
        protected unsafe ToleranceHeightMethodEditor(IEditableEnum* value)
            : base(value)
        {
        }
    }
}
