/*
 * Dialog view model for trimming surfaces to a plane, built over a host manager pointer. The
 * constructor wraps each editable value the manager hands out (direction, split, current
 * attributes, keep original) in a child view model. It also creates an entity-reference collection
 * and a plane selector without any manager pointer. The five commands ignore their parameter and
 * call the matching manager method through RawNativeModel when executed. Every property setter
 * passes a lambda to the matching Register…Destroyer method on non-null assignment. On
 * replacement, it raises PropertyChanged before disposing the previous value.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;

namespace ZENVEVEL.Interop
{
    using CNCSoftware.MVVM.Commands;
    using ManagedUI.Interop;
    using MCCoreBase.Interop.Planes;
    using MCCoreBase.ViewModels.Entity;

    public class SurfaceTrimToPlaneManagerViewModel : DialogViewModel11
    {
        private bool m_IsDisposed;
        /// <summary>
        /// Each field below is written only by its property's private setter.
        /// </summary>
        private EntityReferenceViewModelCollection m_EntityReferences;
        private PlaneSelectionViewModel m_PlaneSelector;
        private EditableDirectionMethodViewModel m_DirectionAs;
        private EditableBoolViewModel m_SplitModel;
        private EditableBoolViewModel m_UseCurrentAttributes;
        private EditableBoolViewModel m_KeepOriginalSurface;
        private System.Windows.Input.ICommand m_RemoveSurfacesCommand;
        private System.Windows.Input.ICommand m_SelectSurfacesCommand;
        private System.Windows.Input.ICommand m_ReselectSurfacesCommand;
        private System.Windows.Input.ICommand m_ListGotFocusCommand;
        private System.Windows.Input.ICommand m_ListLostFocusCommand;

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe SurfaceTrimToPlaneManagerViewModel(ISurfaceTrimToPlaneManager* manager)
            : base(manager)
        {
            // Entity references and the plane selector are built without a manager pointer; the
            // remaining children wrap pointers the manager returns.
            EntityReferences = new EntityReferenceViewModelCollection();
            PlaneSelector = new PlaneSelectionViewModel();
            // For DirectionAs, the child reads and writes the direction through
            // AssignValueViewModel2.Value, so no copy is kept here.
            DirectionAs = new EditableDirectionMethodViewModel(manager->GetDirectionAs());
            SplitModel = new EditableBoolViewModel(manager->GetSplitModel());
            UseCurrentAttributes = new EditableBoolViewModel(manager->GetUseCurrentAttributes());
            KeepOriginalSurface = new EditableBoolViewModel(manager->GetKeepOriginalSurface());
            // Each lambda reads RawNativeModel when the command executes, rather than capturing
            // the constructor's pointer, and ignores the command parameter.
            RemoveSurfacesCommand = new DelegateCommand<object>(parameter => RawNativeModel->RemoveSurfaces());
            SelectSurfacesCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectSurfaces());
            ReselectSurfacesCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectSurfaces());
            ListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ListGotFocus());
            ListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->ListLostFocus());
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // base.Dispose sits in finally, so the base releases its resources whatever happens in
            // the marking step.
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
                    base.Dispose(true);
                }
            }
            else
            {
                // Dispose(false) goes straight to the base with nothing done at this level.
                base.Dispose(false);
            }
        }

        public EntityReferenceViewModelCollection EntityReferences
        {
            get
            {
                return m_EntityReferences;
            }
            private set
            {
                // Registration happens on every non-null assignment, including repeats of the same
                // instance.
                if (value != null)
                {
                    RegisterEntityReferencesDestroyer(references => EntityReferences = references);
                }
                var oldValue = m_EntityReferences;
                // Reference comparison: assigning the current instance raises nothing and disposes
                // nothing.
                if (oldValue != value)
                {
                    // The new value is stored and announced before the old one is disposed, so
                    // listeners move off it first. The cast to IDisposable on the disposal line
                    // requires the old value's type to implement it. A null old value passes
                    // through.
                    m_EntityReferences = value;
                    RaisePropertyChanged("EntityReferences");
                    ((IDisposable)oldValue)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public PlaneSelectionViewModel PlaneSelector
        {
            get
            {
                return m_PlaneSelector;
            }
            private set
            {
                if (value != null)
                {
                    // PlaneSelector uses the plane-selection register method, but otherwise
                    // follows the same store, announce, dispose order.
                    RegisterPlaneSelectionDestroyer(selector => PlaneSelector = selector);
                }
                var oldValue = m_PlaneSelector;
                if (oldValue != value)
                {
                    m_PlaneSelector = value;
                    RaisePropertyChanged("PlaneSelector");
                    ((IDisposable)oldValue)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDirectionMethodViewModel DirectionAs
        {
            get
            {
                return m_DirectionAs;
            }
            private set
            {
                if (value != null)
                {
                    // The registered lambda later assigns null, which clears DirectionAs without
                    // registering again.
                    RegisterDirectionMethodDestroyer(direction => DirectionAs = direction);
                }
                var oldValue = m_DirectionAs;
                if (oldValue != value)
                {
                    m_DirectionAs = value;
                    RaisePropertyChanged("DirectionAs");
                    ((IDisposable)oldValue)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel SplitModel
        {
            get
            {
                return m_SplitModel;
            }
            private set
            {
                if (value != null)
                {
                    // All three bool properties share RegisterBoolDestroyer; each lambda targets
                    // only its own property.
                    RegisterBoolDestroyer(flag => SplitModel = flag);
                }
                var oldValue = m_SplitModel;
                if (oldValue != value)
                {
                    m_SplitModel = value;
                    RaisePropertyChanged("SplitModel");
                    ((IDisposable)oldValue)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel UseCurrentAttributes
        {
            get
            {
                return m_UseCurrentAttributes;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(flag => UseCurrentAttributes = flag);
                }
                var oldValue = m_UseCurrentAttributes;
                if (oldValue != value)
                {
                    m_UseCurrentAttributes = value;
                    RaisePropertyChanged("UseCurrentAttributes");
                    ((IDisposable)oldValue)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel KeepOriginalSurface
        {
            get
            {
                return m_KeepOriginalSurface;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(flag => KeepOriginalSurface = flag);
                }
                var oldValue = m_KeepOriginalSurface;
                if (oldValue != value)
                {
                    m_KeepOriginalSurface = value;
                    RaisePropertyChanged("KeepOriginalSurface");
                    ((IDisposable)oldValue)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [global::System.ComponentModel.DisplayName("RemoveSurfaces")]
        public System.Windows.Input.ICommand RemoveSurfacesCommand
        {
            get
            {
                return m_RemoveSurfacesCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => RemoveSurfacesCommand = command);
                }
                // Unlike the child view models, the old command is disposed only if it implements
                // IDisposable; any other command is simply dropped.
                var oldValue = m_RemoveSurfacesCommand;
                if (oldValue != value)
                {
                    m_RemoveSurfacesCommand = value;
                    RaisePropertyChanged("RemoveSurfacesCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [global::System.ComponentModel.DisplayName("SelectSurfaces")]
        public System.Windows.Input.ICommand SelectSurfacesCommand
        {
            get
            {
                return m_SelectSurfacesCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Like the other commands, this setter joins the base's single command chain,
                    // so one release call clears all five commands.
                    RegisterCommandDestroyer(command => SelectSurfacesCommand = command);
                }
                var oldValue = m_SelectSurfacesCommand;
                if (oldValue != value)
                {
                    m_SelectSurfacesCommand = value;
                    RaisePropertyChanged("SelectSurfacesCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [global::System.ComponentModel.DisplayName("ReselectSurfaces")]
        public System.Windows.Input.ICommand ReselectSurfacesCommand
        {
            get
            {
                return m_ReselectSurfacesCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ReselectSurfacesCommand = command);
                }
                var oldValue = m_ReselectSurfacesCommand;
                if (oldValue != value)
                {
                    m_ReselectSurfacesCommand = value;
                    RaisePropertyChanged("ReselectSurfacesCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [global::System.ComponentModel.DisplayName("ListGotFocus")]
        public System.Windows.Input.ICommand ListGotFocusCommand
        {
            get
            {
                return m_ListGotFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ListGotFocusCommand = command);
                }
                var oldValue = m_ListGotFocusCommand;
                if (oldValue != value)
                {
                    m_ListGotFocusCommand = value;
                    RaisePropertyChanged("ListGotFocusCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [global::System.ComponentModel.DisplayName("ListLostFocus")]
        public System.Windows.Input.ICommand ListLostFocusCommand
        {
            get
            {
                return m_ListLostFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ListLostFocusCommand = command);
                }
                var oldValue = m_ListLostFocusCommand;
                if (oldValue != value)
                {
                    m_ListLostFocusCommand = value;
                    RaisePropertyChanged("ListLostFocusCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The implicit values Defined = 0 and Opposite = 1 are the ints that AssignValueViewModel2
        /// sends to and reads from the host. Reordering the members changes them.
        /// </summary>
        public enum DirectionMethod
        {
            Defined,
            Opposite
        }

        /// <summary>
        /// Concrete view model behind DirectionAs; it adds only its own disposed flag to
        /// AssignValueViewModel2.
        /// </summary>
        public class EditableDirectionMethodViewModel : AssignValueViewModel2
        {
            private bool m_IsDisposed;

            public unsafe EditableDirectionMethodViewModel(ISurfaceTrimToPlaneManager.IEditableDirectionMethod* value)
                : base(value)
            {
            }

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    // The flag is set before disposal is passed to the base inside finally.
                    try
                    {
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                else
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
