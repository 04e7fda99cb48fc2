/*
 * Provides a base for view models backed by a native surface manager model. It owns a model handle
 * and an observer handle, raises property-change and error-change notifications, and keeps a list
 * of per-property destroy callbacks. A derived view model with OK, Apply, Cancel and Help commands
 * clears each command, raises PropertyChanged for it, and then calls the base Dispose. The base
 * Dispose releases managed resources, then the observer, then the native model. The observer
 * handle uses the same reset and two-path release pattern as the other native handles.
 */
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.Windows.Markup;
using ZENVEVEL.ViewModels;
using NativeInterop;

public sealed partial class ModelObserverHandle6 : IDisposable
{
    private unsafe NativeBlock0542* pPtr;

    public unsafe void reset()
    {
        Module1.ResetModelObserverHandle6(pPtr);
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1 /* System.Boolean */)] bool disposing)
    {
        // Dispose(true) takes the dispose release path. A call with false falls through to the
        // finalize path.
        if (disposing)
        {
            ReleaseOnDispose();
            return;
        }
        ReleaseOnFinalize();
    }

    public void Dispose()
    {
        Dispose(true);
        global::System.GC.SuppressFinalize(this);
    }
}
namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase6 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        /// <summary>
        /// Backing delegate for PropertyChanged. The add and remove accessors replace it with a
        /// newly combined delegate.
        /// </summary>
        private PropertyChangedEventHandler PropertyChangedImpl;

        private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedImpl;

        /// <summary>
        /// RawNativeModel reads through this handle, and Dispose releases it last.
        /// </summary>
        protected readonly NativeModelHandle7 m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Derived destroy helpers set this to true before they clear a field and raise
        /// PropertyChanged, so it is already true while the handlers run.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Disposed before m_spNativeModel, inside the inner try of Dispose.
        /// </summary>
        private readonly ModelObserverHandle6 m_spModelObserver;

        private bool m_IsDisposed;

        /// <summary>
        /// Multicast list of destroy callbacks. RegisterPropertyDestroyer keeps at most one entry
        /// per distinct delegate.
        /// </summary>
        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a handler while the combined delegate is rebuilt.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PropertyChangedImpl = (PropertyChangedEventHandler)Delegate.Combine(PropertyChangedImpl, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PropertyChangedImpl = (PropertyChangedEventHandler)Delegate.Remove(PropertyChangedImpl, value);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying to a local means that a handler removed on another thread after the null
            // check cannot turn the call into a null invocation.
            PropertyChangedEventHandler propertyChangedImpl = PropertyChangedImpl;
            if (propertyChangedImpl != null)
            {
                propertyChangedImpl(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Example: RaisePropertyChanged("OKCommand") sends this view model as the sender, with
            // PropertyName set to "OKCommand".
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            // Same instance lock as PropertyChanged. The handler list is rebuilt while the lock is
            // held.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ErrorsChangedImpl = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(ErrorsChangedImpl, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ErrorsChangedImpl = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(ErrorsChangedImpl, value);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            // Snapshot taken for the same reason as in raise_PropertyChanged.
            EventHandler<DataErrorsChangedEventArgs> errorsChangedImpl = ErrorsChangedImpl;
            if (errorsChangedImpl != null)
            {
                errorsChangedImpl(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Hidden from property grids. It returns the interface pointer read from the first slot of
        /// the native model block.
        /// </summary>
        [Browsable(false)]
        public unsafe ISurfacePowerSurfaceManager* RawNativeModel => m_spNativeModel.GetModelPointer();

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method, so registering the same instance
            // method twice adds it only once. On the first call the list is null, and
            // Combine(null, destroyer) yields destroyer itself.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
        }

        protected unsafe void SetCollection(ref ProxiedObservableCollection field, NativeHandle68* collection)
        {
            // Reinterprets the handle pointer as a collection handle pointer, then assigns a new
            // wrapper around it to the caller's field.
            field = new ProxiedObservableCollection((NativeCollectionHandle*)collection);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1 /* System.Boolean */)] bool disposing)
        {
            // Only explicit disposal releases anything here. With disposing false, this method
            // does nothing.
            if (disposing)
            {
                try
                {
                    ReleaseManagedResources();
                }
                finally
                {
                    // The nested finally blocks fix the order: managed resources, then the
                    // observer, then the native model. Each later step still runs if an earlier
                    // one throws.
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Exposes four dialog button commands as read-only properties. On disposal it tears them down
    /// before the base releases the observer and the native model.
    /// </summary>
    public class OkApplyCancelHelpViewModel : ViewModelBase6, IDisposable
    {
        /// <summary>
        /// Separate from the base class's private flag. It guards this class's own command teardown
        /// against a second Dispose.
        /// </summary>
        private bool m_IsDisposed = false;

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_OKCommand;
            // The field is cleared before the notification, so a handler that reads OKCommand sees
            // null rather than the command about to be disposed. The old command is disposed only
            // if it implements IDisposable.
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
        }

        private void DestroyApplyCommandProperty()
        {
            // Same set-flag, clear, notify, dispose sequence as DestroyOKCommandProperty.
            m_InPropertyDestroyer = true;
            ICommand command = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            (command as IDisposable)?.Dispose();
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }

        private void DestroyHelpCommandProperty()
        {
            // Same sequence again. A null or non-disposable command is simply dropped.
            m_InPropertyDestroyer = true;
            ICommand command = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            (command as IDisposable)?.Dispose();
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1 /* System.Boolean */)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // If a helper throws, the flag stays false, and a later Dispose(true) starts
                    // again from the OK command.
                    if (!m_IsDisposed)
                    {
                        // Runs in the order OK, Apply, Cancel, Help. Each step raises its own
                        // PropertyChanged before its command is disposed.
                        DestroyOKCommandProperty();

                        DestroyApplyCommandProperty();

                        DestroyCancelCommandProperty();

                        DestroyHelpCommandProperty();

                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Runs even if a destroy helper throws, so the base still releases its
                    // resources.
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path does no teardown at this level and only forwards false to the
                // base.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
