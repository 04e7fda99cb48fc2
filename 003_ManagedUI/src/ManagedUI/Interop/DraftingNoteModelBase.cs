using System;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the drafting note dialog's vertical origin editor, on the host's enum value: the
    /// command destroyers its command setters register, called with null on disposal.
    /// </summary>
    public class DraftingNoteModelBase : ManagedHandleTargetO
    {
        protected unsafe DraftingNoteModelBase(IEditableEnum* value)
            : base(value)
        {
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            RegisterPropertyDestroyer(() => setter(null));
        }
    }
}
