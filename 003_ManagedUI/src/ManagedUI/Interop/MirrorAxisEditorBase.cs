namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the drafting note dialog's editor of its mirror axis, on the host's enum value.
    /// </summary>
    public abstract class MirrorAxisEditorBase : EditableEnumEditor<ZENVEVEL.Interop.DraftingNoteManagerViewModel.MirrorAxis>
    {
        protected unsafe MirrorAxisEditorBase(IEditableEnum* value)
            : base(value)
        {
        }
    }
}
