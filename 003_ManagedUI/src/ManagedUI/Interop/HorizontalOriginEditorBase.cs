namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the drafting note dialog's editor of its horizontal origin, on the host's enum value.
    /// </summary>
    public abstract class HorizontalOriginEditorBase : EditableEnumEditor<ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin>
    {
        protected unsafe HorizontalOriginEditorBase(IEditableEnum* value)
            : base(value)
        {
        }
    }
}
