/*
 * Base view model for the editable value classes. It provides PropertyChanged and ErrorsChanged
 * events with locked add and remove accessors, and helpers that raise them by property name. It
 * exposes the native mirror-axis pointer held by its MirrorAxisHandle. It also collects
 * property-destroyer callbacks without duplicates. Explicit disposal releases the view-model
 * state, then the model observer, then the native model handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    unsafe public partial class NotifyingViewModel : IViewModelBase, IDisposable
    {
        public static String IsInvalidPropertyName;

        public static String ErrorSeverity;

        public static String WarningSeverity;

        public static String InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly MirrorAxisHandle m_spNativeModel;
        protected IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly ValueObserverHandle5 m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        #region Event support
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscriptions cannot overwrite
            // each other's Combine result.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }

        public virtual void RaisePropertyChanged(String propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Event support
        public virtual bool HasErrors { get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
                handler(sender, e);
        }

        public void RaiseErrorsChanged(String propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        public bool IsInvalid { get; }

        [Browsable(false)]
        public IDraftingNoteManager.IEditableMirrorAxis* RawNativeModel
        {
            get
            {
                // Reads the IEditableMirrorAxis pointer from the first field of the handle's
                // native block. No copy of the native object is made.
                return m_spNativeModel.GetAxis();
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method, so registering the same instance
            // method twice leaves one entry. For example, a second call with the same destroyer
            // finds index 0 and skips Combine.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Each later release sits in a finally block, so the model observer and then
                    // the native model are disposed even if an earlier step throws.
                    ReleaseViewModelState();
                }
                finally
                {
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
            Dispose(true);
            // Stops a finalizer from calling Dispose(false) after explicit disposal has already
            // run.
            GC.SuppressFinalize(this);
        }
    }
}
