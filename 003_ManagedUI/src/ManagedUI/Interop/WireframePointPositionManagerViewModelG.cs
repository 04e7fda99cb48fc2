/*
 * Wraps a host-side point position manager so a dialog can bind to it. Handle classes own the
 * native manager and observer pointers. A base model turns native change notifications into
 * PropertyChanged events. The derived dialog view models add OK, Apply, Cancel and Help command
 * slots, plus CurrentlyEditing and Mode values that are read and written straight through the
 * manager. Observers are registered in the constructors and torn down on Dispose: the derived
 * class deletes its own observers, then the base runs its destroyers, resets the manager handle
 * and disposes both handles.
 */
using ManagedUI.Interop;
using NativeLayouts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;

public sealed partial class NativePointPositionManagerHandle : IDisposable
{
    /// <summary>
    /// Native record whose first pointer-sized field holds the manager pointer that both accessors
    /// read.
    /// </summary>
    private unsafe NativeRecord27* pPtr;

    public unsafe IWireframePointPositionManager* GetNativeModel()
    {
        // Dereferences the record to get the manager; GC.KeepAlive keeps this handle reachable
        // until the read is done, so it cannot be finalized while pPtr is still in use.
        IWireframePointPositionManager* model = *(IWireframePointPositionManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe IWireframePointPositionManager* op_MemberSelection()
    {
        // Same read as GetNativeModel, under the member-access operator's name.
        IWireframePointPositionManager* model = *(IWireframePointPositionManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe void reset()
    {
        // Hands the record to the native reset routine; the model calls this during release,
        // before it disposes the handle.
        Module1.ResetNativePointPositionManagerHandle(pPtr);
        GC.KeepAlive(this);
    }

    protected void Dispose(bool disposing)
    {
        // An explicit Dispose destroys the handle; the false branch is the finalizer path of the
        // standard dispose pattern and takes FinalizeHandle instead.
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Suppressing finalization after an explicit destroy keeps the finalizer branch from
        // tearing down the same handle a second time.
        GC.SuppressFinalize(this);
    }
}

public sealed partial class NativePointPositionObserverHandle : IDisposable
{
    private unsafe Block16Part69* pPtr;

    public unsafe void reset(PointPositionHandleType* ptr)
    {
        // Passes the record together with the given observer pointer to the native reset routine.
        Module1.ResetNativePointPositionObserverHandle(pPtr, ptr);
        GC.KeepAlive(this);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class WireframePointPositionManagerModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly NativePointPositionManagerHandle m_spNativeModel;
        private readonly NativePointPositionObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast command destroyer: called once with null during release, then cleared so it
        /// cannot run again.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters called with null during release through DynamicInvoke, so each entry's single
        /// parameter must accept null.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe WireframePointPositionManagerModel(IWireframePointPositionManager* manager)
        {
            // The list is created first so release can iterate it even when nothing was
            // registered.
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new NativePointPositionManagerHandle(manager);
            // The observer on the whole model raises PropertyChanged with an empty name, which WPF
            // binding treats as all properties changed, so every bound value is re-read on any
            // model change.
            m_spModelObserverImpl = new NativePointPositionObserverHandle((PointPositionHandleType*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// The dialog base's parameterless constructor builds on this one: no manager, no observer.
        /// </summary>
        protected WireframePointPositionManagerModel()
        {
        }

        private void WireframePointPositionManagerModelRelease()
        {
            // Copied to a local, called, then cleared: the command setters run at most once.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                // DynamicInvoke passes null as the one argument; an exception from a setter
                // arrives wrapped in TargetInvocationException and skips the remaining setters and
                // the reset below, though Dispose's finally blocks still dispose both handles.
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            // The native manager handle is reset only after all managed destroyers have run.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying to a local means a subscriber leaving between the null test and the call
            // cannot cause a call on null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Virtual so derived view models can raise dependent property names after the one given.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe IWireframePointPositionManager* RawNativeModel
        {
            get
            {
                // Derived getters and setters reach the manager through here; KeepAlive stops this
                // view model from being collected while the pointer is in use.
                IWireframePointPositionManager* model = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return model;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Release runs first; the nested finally blocks dispose the observer handle and
                // then the manager handle even if an earlier step throws. With disposing false
                // nothing is released here.
                try
                {
                    WireframePointPositionManagerModelRelease();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserverImpl).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}

namespace ZENVEVEL.Interop
{
    public class WireframePointBaseViewModel : WireframePointPositionManagerModel, IDisposable
    {
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        public WireframePointBaseViewModel()
        {
        }

        protected unsafe WireframePointBaseViewModel(IWireframePointPositionManager* manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Plain storage with no change notification, so a command assigned after the view has
        /// bound is not picked up by the binding.
        /// </summary>
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
            set
            {
                m_OKCommand = value;
            }
        }

        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
            set
            {
                m_ApplyCommand = value;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
            set
            {
                m_CancelCommand = value;
            }
        }

        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
            set
            {
                m_HelpCommand = value;
            }
        }

        /// <summary>
        /// Forwards unchanged, so disposal is exactly the base's.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public partial class WireframePointPositionManagerViewModel : WireframePointBaseViewModel
    {
        private ICommand m_SetCurrentlyEditingCommand;
        private ICommand m_SetModeCommand;
        private bool m_IsDisposed;
        /// <summary>
        /// Per-value observer pointers owned by this view model; deleted and set to null in
        /// release.
        /// </summary>
        private unsafe NativeLayouts.ManagedObserver* m_pCurrentlyEditingObserver;
        private unsafe NativeLayouts.ManagedObserver* m_pModeObserver;

        /// <summary>
        /// The dialog's values are the manager's own: an observer of each enum value raises its
        /// change here.
        /// </summary>
        public unsafe WireframePointPositionManagerViewModel(IWireframePointPositionManager* manager)
            : base(manager)
        {
            // Each value gets its own observer raising its own property name, alongside the base's
            // whole-model observer that raises an empty name.
            m_pCurrentlyEditingObserver = Module1.ObserveModel(&manager->GetCurrentlyEditing()->Model, () => RaisePropertyChanged("CurrentlyEditing"));
            m_pModeObserver = Module1.ObserveModel(&manager->GetMode()->Model, () => RaisePropertyChanged("Mode"));
            // Both commands take the enum name as a string parameter, parsed in the handlers
            // below.
            SetCurrentlyEditingCommand = new DelegateCommand<string>(OnSetCurrentlyEditingCommand);
            SetModeCommand = new DelegateCommand<string>(OnSetModeCommand);
        }

        protected override void Dispose(bool disposing)
        {
            // The per-value observers are deleted before the base resets and disposes the manager
            // handle; the base runs in a finally so it still disposes if this release throws.
            if (disposing)
            {
                try
                {
                    WireframePointPositionManagerViewModelRelease();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        private unsafe void WireframePointPositionManagerViewModelRelease()
        {
            // Each pointer is nulled right after deletion so the view model holds no deleted
            // observer.
            Module1.DeleteObserver(m_pCurrentlyEditingObserver);
            m_pCurrentlyEditingObserver = null;
            Module1.DeleteObserver(m_pModeObserver);
            m_pModeObserver = null;
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // A NumberSelected change also announces EnablePosition; going through the base method
            // keeps this override from being re-entered.
            if (propertyName == "NumberSelected")
            {
                base.RaisePropertyChanged("EnablePosition");
            }
        }

        public ICommand SetCurrentlyEditingCommand
        {
            get
            {
                return m_SetCurrentlyEditingCommand;
            }
            set
            {
                m_SetCurrentlyEditingCommand = value;
            }
        }

        public ICommand SetModeCommand
        {
            get
            {
                return m_SetModeCommand;
            }
            set
            {
                m_SetModeCommand = value;
            }
        }

        private void OnSetCurrentlyEditingCommand(string param)
        {
            // Enum.Parse is case-sensitive, also accepts numeric strings such as "0", and throws
            // for a null or unknown name.
            PointToEdit value = (PointToEdit)Enum.Parse(typeof(PointToEdit), param);
            // Toggle: "Point" while CurrentlyEditing is Point gives None, and while it is None
            // gives Point; "None" always gives None.
            CurrentlyEditing = (value != CurrentlyEditing ? value : PointToEdit.None);
        }

        private void OnSetModeCommand(string param)
        {
            // No toggle here: the parsed mode is set even when it equals the current one.
            Mode = (SelectionMode)Enum.Parse(typeof(SelectionMode), param);
        }

        /// <summary>
        /// These numbers are what the properties cast to and from the manager's int value, so
        /// renumbering changes what is stored.
        /// </summary>
        public enum PointToEdit
        {
            Point = 0,
            None = 1,
        }

        public enum SelectionMode
        {
            Point = 0,
            ThreadPoint = 1,
            CutPoint = 2,
        }

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe PointToEdit CurrentlyEditing
        {
            get
            {
                // Casts whatever int the manager holds; a value outside the enum comes back as an
                // undefined PointToEdit rather than failing.
                return (PointToEdit)RawNativeModel->GetCurrentlyEditing()->GetValue();
            }
            set
            {
                RawNativeModel->GetCurrentlyEditing()->SetValue((int)value);
            }
        }

        public unsafe SelectionMode Mode
        {
            get
            {
                // Same cast as CurrentlyEditing; an int with no SelectionMode name is returned as
                // is.
                return (SelectionMode)RawNativeModel->GetMode()->GetValue();
            }
            set
            {
                RawNativeModel->GetMode()->SetValue((int)value);
            }
        }
    }
}
