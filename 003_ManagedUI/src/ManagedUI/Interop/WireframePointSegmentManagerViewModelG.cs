/*
 * Applies the same wrapping to a point segment manager and to its editable selection-method
 * sub-model. Handle classes own the native pointers, and base models raise PropertyChanged when
 * the native model reports a change. On release, registered destroyer callbacks are called with
 * null before the native handle is reset. Derived classes use the Register methods to queue these
 * setters: the command setters are combined into one multicast delegate, and property setters are
 * kept in a list and invoked by reflection. The segment dialog view model builds editable Distance
 * and Number view models over the manager's values and disposes them before the base releases the
 * manager.
 */
using ManagedUI.Interop;
using NativeLayouts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

public sealed partial class NativePointSegmentManagerHandle : IDisposable
{
    /// <summary>
    /// Native record whose first pointer-sized field is the segment manager pointer read by both
    /// accessors.
    /// </summary>
    private unsafe NativeRecord29* pPtr;

    public unsafe IWireframePointSegmentManager* GetNativeSegmentManager()
    {
        // KeepAlive holds this handle reachable until the dereference is done.
        IWireframePointSegmentManager* manager = *(IWireframePointSegmentManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public unsafe IWireframePointSegmentManager* op_MemberSelection()
    {
        // Same read as GetNativeSegmentManager.
        IWireframePointSegmentManager* manager = *(IWireframePointSegmentManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public unsafe void reset()
    {
        // Called from the model's release, before the handle is disposed.
        Module1.ResetNativePointSegmentManagerHandle(pPtr);
        GC.KeepAlive(this);
    }

    protected void Dispose(bool disposing)
    {
        // Explicit Dispose destroys; the false branch is the finalizer path of the dispose
        // pattern.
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
        // Keeps finalization from running the handle's teardown again after DestroyHandle.
        GC.SuppressFinalize(this);
    }
}

public sealed partial class NativePointSegmentObserverHandle : IDisposable
{
    private unsafe Block16Part71* pPtr;

    public unsafe void reset(PointSegmentValue* ptr)
    {
        // Passes the record and the given pointer to the native reset routine.
        Module1.ResetNativePointSegmentObserverHandle(pPtr, ptr);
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
    public partial class WireframePointSegmentManagerModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly NativePointSegmentManagerHandle m_spNativeModel;
        private readonly NativePointSegmentObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Every setter passed to RegisterCommandDestroyer is combined here and called once with
        /// null on release.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters from the three typed Register methods, stored as Delegate so different parameter
        /// types fit one list.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe WireframePointSegmentManagerModel(IWireframePointSegmentManager* manager)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new NativePointSegmentManagerHandle(manager);
            // Whole-model observer raising an empty property name, which bindings read as all
            // properties changed.
            m_spModelObserverImpl = new NativePointSegmentObserverHandle((PointSegmentValue*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        private void WireframePointSegmentManagerModelRelease()
        {
            // Local copy, call, then clear: the command setters run at most once.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                // Reflection call with null as the one argument; each registered setter has a
                // reference-type parameter, so null is accepted. A throwing setter comes back
                // wrapped in TargetInvocationException and stops the loop before the reset.
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            // The native reset comes only after the managed setters have cleared their properties.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The local copy guards against the last subscriber leaving between the test and the
            // call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Virtual so subclasses can add dependent property names.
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

        public unsafe IWireframePointSegmentManager* RawNativeModel
        {
            get
            {
                // Shared route to the native manager for derived classes; KeepAlive keeps this
                // view model alive across the read.
                IWireframePointSegmentManager* manager = m_spNativeModel.GetNativeSegmentManager();
                GC.KeepAlive(this);
                return manager;
            }
        }

        /// <summary>
        /// Release calls the setter with null; it is how a derived class has a property of this
        /// type cleared.
        /// </summary>
        protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterSelectionMethodDestroyer(Action<ZENVEVEL.Interop.WireframePointSegmentManagerViewModel.EditableSelectionMethodViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterIntDestroyer(Action<EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        /// <summary>
        /// += lets several command setters share one delegate; adding null leaves the delegate
        /// unchanged.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer += setter;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Release first, then the nested finally blocks dispose the observer handle
                    // and the manager handle even if an earlier step throws.
                    WireframePointSegmentManagerModelRelease();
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
    public class WireframePointSegmentManagerViewModel2 : WireframePointSegmentManagerModel, IDisposable
    {
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// The values the dialog's view shows are the manager's own: each editable view model
        /// reads and sets one.
        /// </summary>
        public unsafe WireframePointSegmentManagerViewModel2(IWireframePointSegmentManager* manager)
            : base(manager)
        {
            // Both editable view models wrap sub-objects taken from the manager at construction;
            // they are not registered as destroyers, but are disposed directly in Dispose.
            Distance = new EditableDoubleViewModel(manager->GetDistance());
            Number = new EditableIntViewModel(manager->GetNumber());
        }

        public EditableDoubleViewModel Distance { get; }

        public EditableIntViewModel Number { get; }

        /// <summary>
        /// Plain storage without change notification: a later assignment does not reach an existing
        /// binding.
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

        protected override void Dispose(bool disposing)
        {
            // Distance and Number are disposed before the base release resets the manager they
            // were built from; with disposing false only the base runs.
            if (disposing)
            {
                Distance.Dispose();
                Number.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

public sealed partial class NativeSelectionMethodHandle : IDisposable
{
    /// <summary>
    /// Native record whose first pointer-sized field is the selection-method pointer.
    /// </summary>
    private unsafe NativeRecord28* pPtr;

    public unsafe IWireframePointSegmentManager.IEditableSelectionMethod* GetNativeSelectionMethod()
    {
        // KeepAlive holds this handle reachable until the dereference is done.
        IWireframePointSegmentManager.IEditableSelectionMethod* method = *(IWireframePointSegmentManager.IEditableSelectionMethod**)pPtr;
        GC.KeepAlive(this);
        return method;
    }

    public unsafe IWireframePointSegmentManager.IEditableSelectionMethod* op_MemberSelection()
    {
        // Same read as GetNativeSelectionMethod.
        IWireframePointSegmentManager.IEditableSelectionMethod* method = *(IWireframePointSegmentManager.IEditableSelectionMethod**)pPtr;
        GC.KeepAlive(this);
        return method;
    }

    public unsafe void reset()
    {
        // Native reset routine, called from the model's release before the handle is disposed.
        Module1.ResetNativeSelectionMethodHandle(pPtr);
        GC.KeepAlive(this);
    }

    protected void Dispose(bool disposing)
    {
        // Explicit Dispose destroys; the false branch is the finalizer path of the dispose
        // pattern.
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

public sealed partial class NativeSelectionMethodObserverHandle : IDisposable
{
    private unsafe Block16Part70* pPtr;

    public unsafe void reset(PointSegmentCallback* ptr)
    {
        // Passes the record and the given callback pointer to the native reset routine.
        Module1.ResetNativeSelectionMethodObserverHandle(pPtr, ptr);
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
    public partial class EditableSelectionMethodModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly NativeSelectionMethodHandle m_spNativeModel;
        private readonly NativeSelectionMethodObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        private void EditableSelectionMethodModelRelease()
        {
            // The command setters are called once with null, then dropped.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                // Each listed setter gets null by reflection; an exception stops the loop before
                // the native reset, but Dispose's finally blocks still dispose both handles.
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A local copy so a subscriber leaving between the test and the call cannot cause a
            // call on null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Virtual so subclasses can add dependent property names.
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

        public unsafe IWireframePointSegmentManager.IEditableSelectionMethod* RawNativeModel
        {
            get
            {
                // KeepAlive keeps this view model alive while the pointer is read.
                IWireframePointSegmentManager.IEditableSelectionMethod* method = m_spNativeModel.GetNativeSelectionMethod();
                GC.KeepAlive(this);
                return method;
            }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Combines setters into one delegate that release calls once with null.
            m_CommandDestroyer += setter;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Release first; the nested finally blocks dispose the observer handle, then the
                // selection-method handle, even if a step throws.
                try
                {
                    EditableSelectionMethodModelRelease();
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
