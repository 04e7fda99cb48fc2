using System;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the drafting dialogs' editors of one host enum value: Value and IsEnabled as the
    /// view binds them, read and set on the host's value; a change the host makes is raised as
    /// Value until Dispose.
    /// </summary>
    public abstract class EditableEnumEditor<TEnum> : ManagedHandleTargetO where TEnum : struct, Enum
    {
        protected unsafe EditableEnumEditor(IEditableEnum* value)
            : base(value)
        {
        }

        public virtual unsafe TEnum Value
        {
            get
            {
                return (TEnum)Enum.ToObject(typeof(TEnum), RawNativeModel->GetValue());
            }
            set
            {
                RawNativeModel->SetValue(Convert.ToInt32(value));
            }
        }

        public unsafe bool IsEnabled
        {
            get
            {
                return RawNativeModel->GetIsEnabled();
            }
            set
            {
                RawNativeModel->SetIsEnabled(value);
            }
        }
    }
}
