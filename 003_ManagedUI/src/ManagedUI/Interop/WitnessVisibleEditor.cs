namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the smart dimensions dialog's editor of its witness visible, on the host's enum value.
    /// </summary>
    public abstract class WitnessVisibleEditor : EditableEnumEditor<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.WitnessVisible>
    {
        protected unsafe WitnessVisibleEditor(IEditableEnum* value)
            : base(value)
        {
        }
    }
}
