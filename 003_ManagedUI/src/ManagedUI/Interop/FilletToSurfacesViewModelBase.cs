/*
 * Serves as the base view model of the fillet-to-surfaces dialog on its host manager. It passes
 * the manager and the address of its Model field to HostManagerViewModelBase, which observes that
 * model and raises PropertyChanged with an empty name on each change. The typed Register methods
 * all forward to RegisterPropertyDestroyer. The base's Dispose therefore calls each registered
 * setter with null, in registration order.
 */
using System;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base of the fillet-to-surfaces dialog view model, on its host manager: the destroyers its
    /// property setters register, by the kind of value they release.
    /// </summary>
    public class FilletToSurfacesViewModelBase : HostManagerViewModelBase<ISurfaceFilletToSurfacesManager>
    {
        /// <summary>
        /// The observed model is the manager's own Model field, so the manager pointer must stay
        /// valid for the whole life of the view model.
        /// </summary>
        protected unsafe FilletToSurfacesViewModelBase(ISurfaceFilletToSurfacesManager* manager)
            : base(manager, &manager->Model)
        {
        }

        /// <summary>
        /// Each typed overload fixes the setter to one reference-type parameter, so the base's
        /// DynamicInvoke with a single null argument matches it.
        /// </summary>
        protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
        {
            RegisterPropertyDestroyer(setter);
        }

        protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            RegisterPropertyDestroyer(setter);
        }

        protected void RegisterStringDestroyer(Action<EditableStringViewModel> setter)
        {
            RegisterPropertyDestroyer(setter);
        }

        protected void RegisterEntityCollectionDestroyer(Action<MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection> setter)
        {
            RegisterPropertyDestroyer(setter);
        }

        protected void RegisterOriginalSurfaceMethodDestroyer(Action<ZENVEVEL.Interop.SurfaceFilletToSurfacesManagerViewModel.EditableOriginalSurfaceMethodViewModel> setter)
        {
            RegisterPropertyDestroyer(setter);
        }

        protected void RegisterTrimSurfacesMethodDestroyer(Action<ZENVEVEL.Interop.SurfaceFilletToSurfacesManagerViewModel.EditableTrimSurfacesMethodViewModel> setter)
        {
            RegisterPropertyDestroyer(setter);
        }
    }
}
