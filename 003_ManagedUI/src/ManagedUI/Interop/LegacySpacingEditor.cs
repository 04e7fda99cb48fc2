namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the smart dimensions dialog's editor of its legacy spacing, on the host's enum value.
    /// </summary>
    public abstract class LegacySpacingEditor : EditableEnumEditor<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LegacySpacing>
    {
        protected unsafe LegacySpacingEditor(IEditableEnum* value)
            : base(value)
        {
        }
    }
}
