using System;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of a wireframe dialog view model (the bolt circle), on its host manager: the destroyers
    /// its property setters register, by the kind of value they release.
    /// </summary>
    public class WireframeViewModelBase : HostManagerViewModelBase<IWireframeBoltCircleManager>
    {
        protected unsafe WireframeViewModelBase(IWireframeBoltCircleManager* manager)
            : base(manager, &manager->Model)
        {
        }

        protected void RegisterEditableBoolDestroyer(Action<EditableBoolViewModel> setter)
        {
            RegisterPropertyDestroyer(setter);
        }

        protected void RegisterEditableDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            RegisterPropertyDestroyer(setter);
        }

        protected void RegisterEditableIntDestroyer(Action<EditableIntViewModel> setter)
        {
            RegisterPropertyDestroyer(setter);
        }
    }
}
