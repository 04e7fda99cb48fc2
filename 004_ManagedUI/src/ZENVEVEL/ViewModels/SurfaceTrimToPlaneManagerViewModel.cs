/*
 * Holds the state of a surface-trim-to-plane dialog: entity references, a plane selector, a
 * direction editor, three boolean editors, a modal content stack and five commands, some exposed
 * through getters with no setters. Each DestroyXProperty method retires one member in the same
 * order: set the inherited m_InPropertyDestroyer flag, capture and clear the field, raise
 * PropertyChanged, then dispose the old object. The nested EditableDirectionMethodViewModel edits
 * the DirectionMethod enum. Dispose(bool) on both classes only marks a private flag and always
 * hands off to the base class.
 */
namespace ZENVEVEL.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;

    using ManagedUI.Interop;

    using MCCoreBase.ViewModels.Entity;
    using MCCoreBase.ViewModels.Planes;

    /// <summary>
    /// View model - SurfaceTrimToPlaneManagerViewModel
    /// </summary>
    public partial class SurfaceTrimToPlaneManagerViewModel : DialogViewModel10
    {
        /// <summary>
        /// Private to this class; the nested type and the base classes keep separate flags of the
        /// same name, so setting this one does not mark them.
        /// </summary>
        private bool m_IsDisposed;

        private EntityReferenceViewModelCollection m_EntityReferences;

        private PlaneSelectionViewModel m_PlaneSelector;

        private EditableDirectionMethodViewModel m_DirectionAs;

        private EditableBoolViewModel m_SplitModel;

        private EditableBoolViewModel m_UseCurrentAttributes;

        private EditableBoolViewModel m_KeepOriginalSurface;

        private ModalContentBaseViewModelStack m_ModalContentStack;

        private ICommand m_RemoveSurfacesCommand;

        private ICommand m_SelectSurfacesCommand;

        private ICommand m_ReselectSurfacesCommand;

        private ICommand m_ListGotFocusCommand;

        private ICommand m_ListLostFocusCommand;

        /// <summary>
        /// Values are implicit: Defined is 0 and Opposite is 1. EnumEditableValueViewModel3 parses
        /// strings against this type with case-sensitive Enum.Parse, so "Opposite" or "1" gives
        /// Opposite, while "opposite" throws ArgumentException.
        /// </summary>
        public enum DirectionMethod
        {
            Defined,
            Opposite
        }

        /// <summary>
        /// Editable value view model for the direction method.
        /// </summary>
        public partial class EditableDirectionMethodViewModel : EnumEditableValueViewModel3
        {
            /// <summary>
            /// Separate from the flags in EnumEditableValueViewModel3 and EditableValueViewModel5;
            /// setting it does not stop the base Dispose methods from doing their own teardown.
            /// </summary>
            private bool m_IsDisposed;

            /// <summary>
            /// Part of the native code for destroying elements, called during destruction.
            /// </summary>
            private void Dispose_EditableDirectionMethod_()
            {
                // Only marks this level as disposed; a repeat call leaves the flag true and does
                // nothing else.
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }

            /// <summary>
            /// Part of the native code for initializing elements, called during construction.
            /// </summary>
            private void Init_EditableDirectionMethod_()
            {
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // For an explicit Dispose the base call sits in finally, so the base chain runs
                // even if the flag update throws; that chain reaches EditableValueViewModel5,
                // which detaches and disposes its native value observers.
                if (disposing)
                {
                    try
                    {
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        // Dispose base class
                        base.Dispose(true);
                    }
                }
                else
                {
                    // On the finalizer path nothing local is released, because other managed
                    // objects may already be finalized; the empty try puts the base call in a
                    // finally block, which a thread abort cannot interrupt on .NET Framework.
                    try
                    {
                        ; // Do NOT Remove
                    }
                    finally
                    {
                        base.Dispose(false);
                    }
                }
            }
        }

        /// <summary>
        /// Part of the native code for destroying elements, called during destruction.
        /// </summary>
        private void Dispose_SurfaceTrimToPlaneManager_()
        {
            // Sets the outer class's own flag only; no child view model or command is touched.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Part of the native code for initializing elements, called during construction.
        /// </summary>
        private void Init_SurfaceTrimToPlaneManager_()
        {
        }

        /// <summary>
        /// No setter; it returns null once DestroyEntityReferencesProperty has run.
        /// </summary>
        public EntityReferenceViewModelCollection EntityReferences
        {
            get
            {
                return m_EntityReferences;
            }
        }

        // EntityReferences Destructor
        private void DestroyEntityReferencesProperty()
        {
            // The inherited flag is set first and left set; this method never lowers it.
            m_InPropertyDestroyer = true;
            // Keeps the old collection so it can be disposed after listeners have been told the
            // property changed.
            var spOld_EntityReferences = m_EntityReferences;
            m_EntityReferences = null;
            // Notifying before disposal means a handler that reads EntityReferences during the
            // event sees null, never a disposed collection; the as-cast skips disposal when the
            // old value is null or not IDisposable.
            RaisePropertyChanged("EntityReferences");
            (spOld_EntityReferences as IDisposable)?.Dispose();
        }

        // PlaneSelector Destructor
        private void DestroyPlaneSelectorProperty()
        {
            m_InPropertyDestroyer = true;
            var spOld_PlaneSelector = m_PlaneSelector;
            m_PlaneSelector = null;
            RaisePropertyChanged("PlaneSelector");
            (spOld_PlaneSelector as IDisposable)?.Dispose();
        }

        // DirectionAs Destructor
        private void DestroyDirectionAsProperty()
        {
            m_InPropertyDestroyer = true;
            var spOld_DirectionAs = m_DirectionAs;
            m_DirectionAs = null;
            RaisePropertyChanged("DirectionAs");
            // The nested view model derives from EditableValueViewModel5, which implements
            // IDisposable, so it is disposed directly without an as-cast; a null field makes the
            // call a no-op.
            spOld_DirectionAs?.Dispose();
        }

        // SplitModel Destructor
        private void DestroySplitModelProperty()
        {
            m_InPropertyDestroyer = true;
            var spOld_SplitModel = m_SplitModel;
            m_SplitModel = null;
            RaisePropertyChanged("SplitModel");
            (spOld_SplitModel as IDisposable)?.Dispose();
        }

        // UseCurrentAttributes Destructor
        private void DestroyUseCurrentAttributesProperty()
        {
            m_InPropertyDestroyer = true;
            var spOld_UseCurrentAttributes = m_UseCurrentAttributes;
            m_UseCurrentAttributes = null;
            RaisePropertyChanged("UseCurrentAttributes");
            (spOld_UseCurrentAttributes as IDisposable)?.Dispose();
        }

        // KeepOriginalSurface Destructor
        private void DestroyKeepOriginalSurfaceProperty()
        {
            m_InPropertyDestroyer = true;
            var spOld_KeepOriginalSurface = m_KeepOriginalSurface;
            m_KeepOriginalSurface = null;
            RaisePropertyChanged("KeepOriginalSurface");
            (spOld_KeepOriginalSurface as IDisposable)?.Dispose();
        }

        /// <summary>
        /// No setter; it returns null once DestroyModalContentStackProperty has run.
        /// </summary>
        public ModalContentBaseViewModelStack ModalContentStack
        {
            get
            {
                return m_ModalContentStack;
            }
        }

        // ModalContentStack Destructor
        private void DestroyModalContentStackProperty()
        {
            m_InPropertyDestroyer = true;
            var spOld_ModalContentStack = m_ModalContentStack;
            m_ModalContentStack = null;
            RaisePropertyChanged("ModalContentStack");
            (spOld_ModalContentStack as IDisposable)?.Dispose();
        }

        [DisplayName("RemoveSurfacesCommand")]
        public ICommand RemoveSurfacesCommand
        {
            get
            {
                return m_RemoveSurfacesCommand;
            }
        }

        // RemoveSurfacesCommand  Destructor
        private void DestroyRemoveSurfacesCommandProperty()
        {
            // Each of the five command destroyers follows this order: flag, capture, clear,
            // notify, then dispose only if the command implements IDisposable.
            m_InPropertyDestroyer = true;

            ICommand spOldValue = m_RemoveSurfacesCommand;

            m_RemoveSurfacesCommand = null;

            RaisePropertyChanged("RemoveSurfacesCommand");

            (spOldValue as IDisposable)?.Dispose();
        }

        [DisplayName("SelectSurfacesCommand")]
        public ICommand SelectSurfacesCommand
        {
            get
            {
                return m_SelectSurfacesCommand;
            }
        }

        // SelectSurfacesCommand  Destructor
        private void DestroySelectSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand spOldValue = m_SelectSurfacesCommand;

            m_SelectSurfacesCommand = null;

            RaisePropertyChanged("SelectSurfacesCommand");

            (spOldValue as IDisposable)?.Dispose();
        }

        [DisplayName("ReselectSurfacesCommand")]
        public ICommand ReselectSurfacesCommand
        {
            get
            {
                return m_ReselectSurfacesCommand;
            }
        }

        // ReselectSurfacesCommand  Destructor
        private void DestroyReselectSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand spOldValue = m_ReselectSurfacesCommand;

            m_ReselectSurfacesCommand = null;

            RaisePropertyChanged("ReselectSurfacesCommand");

            (spOldValue as IDisposable)?.Dispose();
        }

        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                return m_ListGotFocusCommand;
            }
        }

        // ListGotFocusCommand  Destructor
        private void DestroyListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand spOldValue = m_ListGotFocusCommand;

            m_ListGotFocusCommand = null;

            RaisePropertyChanged("ListGotFocusCommand");

            (spOldValue as IDisposable)?.Dispose();
        }

        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                return m_ListLostFocusCommand;
            }
        }

        // ListLostFocusCommand  Destructor
        private void DestroyListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand spOldValue = m_ListLostFocusCommand;

            m_ListLostFocusCommand = null;

            RaisePropertyChanged("ListLostFocusCommand");

            (spOldValue as IDisposable)?.Dispose();
        }

        /// <summary>
        /// This override releases no child view model or command itself; after setting the flag it
        /// always calls base.Dispose(true), even if the try block throws.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Dispose base class
                    base.Dispose(true);
                }
            }
            else
            {
                // Native dispose ( CPP heap only ), not in simple types only case
                // Do not dispose children since they might be disposed by another thread.
                try
                {
                    // As in the nested class, the empty try keeps the finalizer-path base call
                    // inside a finally block; no child is touched because the order in which
                    // objects are finalized is not defined.
                    ; // Do NOT Remove
                }
                finally
                {
                    base.Dispose(false); // Generate code to call non-virtual methods of managed base class
                }
            }
        }
    }
}
