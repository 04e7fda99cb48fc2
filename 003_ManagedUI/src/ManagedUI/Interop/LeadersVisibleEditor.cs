namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the smart dimensions dialog's editor of its leaders visible, on the host's enum value.
    /// </summary>
    public abstract class LeadersVisibleEditor : EditableEnumEditor<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeadersVisible>
    {
        protected unsafe LeadersVisibleEditor(IEditableEnum* value)
            : base(value)
        {
        }
    }
}
