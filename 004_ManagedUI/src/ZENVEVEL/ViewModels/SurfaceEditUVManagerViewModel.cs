/*
 * Exposes a surface flowline dialog's state and actions for data binding over a native
 * ISurfaceEditUVManager. Nine commands forward straight to manager calls such as AddSurface or
 * SwitchUV. Two EditableBoolViewModel and two EditableIntViewModel instances wrap the U and V
 * display flags and counts, taken from manager->Flowlines, and Surfaces is an
 * EntityReferenceViewModelCollection. The constructor builds each member and registers a matching
 * destroyer; each destroyer nulls its field, raises PropertyChanged for that name and disposes the
 * old object. Dispose sets a private flag and always forwards to DialogViewModel4, which adds the
 * OK, Apply, Cancel and Help commands.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
using CNCSoftware.MVVM.Commands;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// View model for editing flowlines on surfaces.
    /// </summary>
    public class SurfaceEditUVManagerViewModel : DialogViewModel4
    {
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and each command asks the manager for a selection or an action. Each registers the
        /// destroyer that releases it at Dispose; the surface list starts empty.
        /// </summary>
        public unsafe SurfaceEditUVManagerViewModel(ISurfaceEditUVManager* manager)
            : base(manager)
        {
            // The lambda ignores its parameter and reads RawNativeModel each time it executes, so
            // the call goes to whatever manager pointer the handle holds at that moment, not one
            // captured here.
            m_AddSurfaceCommand = new DelegateCommand<object>(parameter => RawNativeModel->AddSurface());
            // The method group becomes an Action bound to this instance, pairing the field with
            // the destroyer that clears it.
            RegisterPropertyDestroyer(DestroyAddSurfaceCommandProperty);
            m_RemoveSurfaceCommand = new DelegateCommand<object>(parameter => RawNativeModel->RemoveSurface());
            RegisterPropertyDestroyer(DestroyRemoveSurfaceCommandProperty);
            m_ReselectAllCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectAll());
            RegisterPropertyDestroyer(DestroyReselectAllCommandProperty);
            // The got-focus and lost-focus commands only notify the manager; no list or item is
            // passed to it.
            m_TargetsListGotFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->TargetsListGotFocus());
            RegisterPropertyDestroyer(DestroyTargetsListGotFocusCommandProperty);
            m_TargetsListLostFocusCommand = new DelegateCommand<object>(parameter => RawNativeModel->TargetsListLostFocus());
            RegisterPropertyDestroyer(DestroyTargetsListLostFocusCommandProperty);
            // SwitchUV, ReverseU and ReverseV pass nothing from the view; the command parameter is
            // discarded.
            m_SwitchUVCommand = new DelegateCommand<object>(parameter => RawNativeModel->SwitchUV());
            RegisterPropertyDestroyer(DestroySwitchUVCommandProperty);
            m_ReverseUCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReverseU());
            RegisterPropertyDestroyer(DestroyReverseUCommandProperty);
            m_ReverseVCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReverseV());
            RegisterPropertyDestroyer(DestroyReverseVCommandProperty);
            m_PropagateFlowCommand = new DelegateCommand<object>(parameter => RawNativeModel->PropagateFlow());
            RegisterPropertyDestroyer(DestroyPropagateFlowCommandProperty);
            // Unlike the commands, the editable view models read manager->Flowlines through the
            // constructor argument, once, and are built from what the getters return at that
            // point.
            m_DisplayUFlowlines = new ManagedUI.Interop.EditableBoolViewModel(manager->Flowlines.GetDisplayUFlowlines());
            RegisterPropertyDestroyer(DestroyDisplayUFlowlinesProperty);
            // DisplayVFlowlines mirrors DisplayUFlowlines, reading through GetDisplayVFlowlines
            // instead.
            m_DisplayVFlowlines = new ManagedUI.Interop.EditableBoolViewModel(manager->Flowlines.GetDisplayVFlowlines());
            RegisterPropertyDestroyer(DestroyDisplayVFlowlinesProperty);
            // The count getters feed EditableIntViewModel, while the display getters feed
            // EditableBoolViewModel.
            m_UFlowlines = new ManagedUI.Interop.EditableIntViewModel(manager->Flowlines.GetUFlowlines());
            RegisterPropertyDestroyer(DestroyUFlowlinesProperty);
            m_VFlowlines = new ManagedUI.Interop.EditableIntViewModel(manager->Flowlines.GetVFlowlines());
            RegisterPropertyDestroyer(DestroyVFlowlinesProperty);
            m_Surfaces = new MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection();
            // Surfaces is the last member built, so its destroyer is the last one registered.
            RegisterPropertyDestroyer(DestroySurfacesProperty);
        }

        //-----------------------------------------------------------------------
        // Properties:
        //

        [DisplayName("AddSurfaceCommand")]
        public System.Windows.Input.ICommand AddSurfaceCommand
        {
            // Each getter returns the current field, so a binding reads null once the matching
            // destroyer has run.
            get
            {
                return m_AddSurfaceCommand;
            }
        }

        [DisplayName("RemoveSurfaceCommand")]
        public System.Windows.Input.ICommand RemoveSurfaceCommand
        {
            get
            {
                return m_RemoveSurfaceCommand;
            }
        }

        [DisplayName("ReselectAllCommand")]
        public System.Windows.Input.ICommand ReselectAllCommand
        {
            get
            {
                return m_ReselectAllCommand;
            }
        }

        [DisplayName("TargetsListGotFocusCommand")]
        public System.Windows.Input.ICommand TargetsListGotFocusCommand
        {
            get
            {
                return m_TargetsListGotFocusCommand;
            }
        }

        [DisplayName("TargetsListLostFocusCommand")]
        public System.Windows.Input.ICommand TargetsListLostFocusCommand
        {
            get
            {
                return m_TargetsListLostFocusCommand;
            }
        }

        [DisplayName("SwitchUVCommand")]
        public System.Windows.Input.ICommand SwitchUVCommand
        {
            get
            {
                return m_SwitchUVCommand;
            }
        }

        [DisplayName("ReverseUCommand")]
        public System.Windows.Input.ICommand ReverseUCommand
        {
            get
            {
                return m_ReverseUCommand;
            }
        }

        [DisplayName("ReverseVCommand")]
        public System.Windows.Input.ICommand ReverseVCommand
        {
            get
            {
                return m_ReverseVCommand;
            }
        }

        [DisplayName("PropagateFlowCommand")]
        public System.Windows.Input.ICommand PropagateFlowCommand
        {
            get
            {
                return m_PropagateFlowCommand;
            }
        }

        /// <summary>
        /// Surfaces and the four flowline properties carry no DisplayName attribute, unlike the
        /// commands, so a property grid shows them under their property names.
        /// </summary>
        public EntityReferenceViewModelCollection Surfaces
        {
            get
            {
                return m_Surfaces;
            }
        }

        public ManagedUI.Interop.EditableBoolViewModel DisplayUFlowlines
        {
            get
            {
                // Bindings learn that this became null from the PropertyChanged raised by
                // DestroyDisplayUFlowlinesProperty.
                return m_DisplayUFlowlines;
            }
        }

        public ManagedUI.Interop.EditableBoolViewModel DisplayVFlowlines
        {
            get
            {
                return m_DisplayVFlowlines;
            }
        }

        public ManagedUI.Interop.EditableIntViewModel UFlowlines
        {
            get
            {
                return m_UFlowlines;
            }
        }

        public ManagedUI.Interop.EditableIntViewModel VFlowlines
        {
            get
            {
                return m_VFlowlines;
            }
        }

        //-----------------------------------------------------------------------
        // Property destroyers:
        //

        private void DestroyAddSurfaceCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_AddSurfaceCommand;
            // Nulling before the notification means a listener that re-reads AddSurfaceCommand on
            // PropertyChanged gets null.
            m_AddSurfaceCommand = null;
            // The string must match the property name exactly, or bindings to AddSurfaceCommand
            // will not refresh.
            RaisePropertyChanged("AddSurfaceCommand");
            // If the command is not IDisposable, the as-cast gives null and the command is simply
            // dropped.
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroyRemoveSurfaceCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // A second call finds the field null: the local is null, PropertyChanged is still
            // raised, and the as-cast of null skips disposal.
            System.Windows.Input.ICommand command = m_RemoveSurfaceCommand;
            m_RemoveSurfaceCommand = null;
            RaisePropertyChanged("RemoveSurfaceCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroyReselectAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_ReselectAllCommand;
            m_ReselectAllCommand = null;
            // Each destroyer raises only its own property name, so listeners can tell which member
            // went away.
            RaisePropertyChanged("ReselectAllCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroyTargetsListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_TargetsListGotFocusCommand;
            m_TargetsListGotFocusCommand = null;
            // The literal is the property's name, not the field's; renaming
            // TargetsListGotFocusCommand needs this string changed too.
            RaisePropertyChanged("TargetsListGotFocusCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroyTargetsListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_TargetsListLostFocusCommand;
            m_TargetsListLostFocusCommand = null;
            RaisePropertyChanged("TargetsListLostFocusCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroySwitchUVCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_SwitchUVCommand;
            m_SwitchUVCommand = null;
            RaisePropertyChanged("SwitchUVCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroyReverseUCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_ReverseUCommand;
            m_ReverseUCommand = null;
            RaisePropertyChanged("ReverseUCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroyReverseVCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_ReverseVCommand;
            m_ReverseVCommand = null;
            RaisePropertyChanged("ReverseVCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroyPropagateFlowCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_PropagateFlowCommand;
            m_PropagateFlowCommand = null;
            RaisePropertyChanged("PropagateFlowCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroyDisplayUFlowlinesProperty()
        {
            m_InPropertyDestroyer = true;
            // Here a null check guards a direct IDisposable cast, so a repeat call, with the field
            // already null, skips disposal.
            ManagedUI.Interop.EditableBoolViewModel displayUFlowlines = m_DisplayUFlowlines;
            m_DisplayUFlowlines = null;
            // Raised after the field is cleared and before disposal, so no binding reads a
            // disposed DisplayUFlowlines.
            RaisePropertyChanged("DisplayUFlowlines");
            if (displayUFlowlines != null)
            {
                ((IDisposable)displayUFlowlines).Dispose();
            }
        }

        private void DestroyDisplayVFlowlinesProperty()
        {
            m_InPropertyDestroyer = true;
            // Copying to a local first keeps the object reachable for Dispose after the field
            // stops referring to it.
            ManagedUI.Interop.EditableBoolViewModel displayVFlowlines = m_DisplayVFlowlines;
            m_DisplayVFlowlines = null;
            RaisePropertyChanged("DisplayVFlowlines");
            if (displayVFlowlines != null)
            {
                ((IDisposable)displayVFlowlines).Dispose();
            }
        }

        private void DestroyUFlowlinesProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableIntViewModel uFlowlines = m_UFlowlines;
            m_UFlowlines = null;
            // A binding to UFlowlines sees null from here on; the old EditableIntViewModel is
            // disposed only after this notification.
            RaisePropertyChanged("UFlowlines");
            if (uFlowlines != null)
            {
                ((IDisposable)uFlowlines).Dispose();
            }
        }

        private void DestroyVFlowlinesProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableIntViewModel vFlowlines = m_VFlowlines;
            m_VFlowlines = null;
            // A repeated call leaves the field null, raises VFlowlines again and skips disposal.
            RaisePropertyChanged("VFlowlines");
            if (vFlowlines != null)
            {
                ((IDisposable)vFlowlines).Dispose();
            }
        }

        private void DestroySurfacesProperty()
        {
            m_InPropertyDestroyer = true;
            MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection surfaces = m_Surfaces;
            m_Surfaces = null;
            // Listeners that rebind on this event see null while the old collection has not yet
            // been disposed.
            RaisePropertyChanged("Surfaces");
            if (surfaces != null)
            {
                ((IDisposable)surfaces).Dispose();
            }
        }

        //-----------------------------------------------------------------------
        // IDisposable Members:
        //

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
                [MarshalAs(UnmanagedType.U1)] 
                bool gcManaged
                )
        {
            // The managed branch sets this class's own m_IsDisposed, distinct from
            // DialogViewModel4's private field of the same name; base.Dispose(true) in the finally
            // block runs whether or not the flag was already set.
            if (gcManaged == true)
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
                // A false gcManaged does no work here and only forwards false to DialogViewModel4.
                try
                {

                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        //-----------------------------------------------------------------------
        // Fields:
        //

        private bool m_IsDisposed;

        /// <summary>
        /// Each command field is set once in the constructor and set to null only by its own
        /// destroyer.
        /// </summary>
        private System.Windows.Input.ICommand m_AddSurfaceCommand;

        private System.Windows.Input.ICommand m_RemoveSurfaceCommand;

        private System.Windows.Input.ICommand m_ReselectAllCommand;

        private System.Windows.Input.ICommand m_TargetsListGotFocusCommand;

        private System.Windows.Input.ICommand m_TargetsListLostFocusCommand;

        private System.Windows.Input.ICommand m_SwitchUVCommand;

        private System.Windows.Input.ICommand m_ReverseUCommand;

        private System.Windows.Input.ICommand m_ReverseVCommand;

        private System.Windows.Input.ICommand m_PropagateFlowCommand;

        /// <summary>
        /// The four flowline view models are created from manager-&gt;Flowlines in the constructor,
        /// and each is disposed by its own destroyer.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_DisplayUFlowlines;

        private ManagedUI.Interop.EditableBoolViewModel m_DisplayVFlowlines;

        private ManagedUI.Interop.EditableIntViewModel m_UFlowlines;

        private ManagedUI.Interop.EditableIntViewModel m_VFlowlines;
        
        /// <summary>
        /// Disposed through an IDisposable cast by DestroySurfacesProperty.
        /// </summary>
        private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_Surfaces;
    }
}
