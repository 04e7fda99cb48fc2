namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the smart dimensions dialog's editor of its tangent dimension, on the host's enum value.
    /// </summary>
    public abstract class TangentDimensionEditor : EditableEnumEditor<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TangentDimension>
    {
        protected unsafe TangentDimensionEditor(IEditableEnum* value)
            : base(value)
        {
        }
    }
}
