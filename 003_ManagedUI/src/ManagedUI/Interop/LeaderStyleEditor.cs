namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the smart dimensions dialog's editor of its leader style, on the host's enum value.
    /// </summary>
    public abstract class LeaderStyleEditor : EditableEnumEditor<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.LeaderStyle>
    {
        protected unsafe LeaderStyleEditor(IEditableEnum* value)
            : base(value)
        {
        }
    }
}
