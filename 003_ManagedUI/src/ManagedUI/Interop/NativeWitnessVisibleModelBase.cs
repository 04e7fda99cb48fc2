/*
 * Base view model over a host-owned witness-visible model. It keeps the model in a
 * NativeWitnessVisibleHandle next to a WitnessVisibleObserver, raises PropertyChanged and
 * ErrorsChanged through synchronized events, and exposes the native pointer as RawNativeModel.
 * Commands register null-taking setters that Dispose calls to clear them; after that the model
 * handle is reset and both handles are disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

using CNCSoftware.MVVM;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class NativeWitnessVisibleModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler propertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> errorsChanged;
        /// <summary>
        /// Owns the native model; it is reset during ReleaseResources and disposed last in Dispose.
        /// </summary>
        protected readonly NativeWitnessVisibleHandle m_spNativeModel;
        private readonly WitnessVisibleObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Chain of command setters built by RegisterCommandDestroyer; it is invoked once with
        /// null, then set to null so a repeat release skips it.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        private void ReleaseResources()
        {
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            // DynamicInvoke passes exactly one null argument, so each stored delegate must take
            // one parameter that accepts null; otherwise the call throws.
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            m_spNativeModel.reset();
            m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Locked on the instance, so concurrent subscribe and unsubscribe calls run one at a
            // time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { propertyChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { propertyChanged -= value; }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying to a local avoids invoking a handler list that another thread emptied after
            // the null check.
            PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { errorsChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { errorsChanged -= value; }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = errorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public IDraftingSmartDimensionsManager.IEditableWitnessVisible* RawNativeModel
        {
            // Fetched from the handle on each read, not cached.
            get { return m_spNativeModel.GetNativeWitnessVisible(); }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Added with +=, so setters stack and all run on release in registration order.
            m_CommandDestroyer += setter;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Nothing is released when called with false. The nested finally blocks make sure the
            // observer and then the model handle are disposed, even if an earlier step throws.
            if (disposing)
            {
                try
                {
                    ReleaseResources();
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

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
