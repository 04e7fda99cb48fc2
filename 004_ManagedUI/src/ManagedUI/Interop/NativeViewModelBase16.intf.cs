/*
 * Base view model over a native ISurfaceRuledLoftedManager. The constructor wraps the manager in a
 * RuledLoftedManagerHandle and uses Module1.ObserveModel to register an observer on the manager's
 * model; the observer's callback raises PropertyChanged with an empty name, meaning every property
 * may have changed. Derived dialogs add command properties and register destroyers that clear
 * them. Dispose(true) destroys properties, then the observer, then the manager handle, each in a
 * finally. PropertyChanged and ErrorsChanged keep handler chains that are updated under a lock on
 * the instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase16 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChangedHandler;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        protected readonly RuledLoftedManagerHandle m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly RuledLoftedObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe NativeViewModelBase16(ISurfaceRuledLoftedManager* manager)
        {
            m_spNativeModel = new RuledLoftedManagerHandle(manager);
            // manager must be non-null, because the address of its Model field is taken directly.
            // The lambda captures this, so model changes reach this instance's listeners.
            m_spModelObserver = new RuledLoftedObserverHandle(global::Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        private void FinalizeNative()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// The lock is on the instance, so concurrent subscribers cannot overwrite each other's
			// combined chain.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
                this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a handler that is not in the chain leaves the chain unchanged.
				this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Reading the field once into a local guards against a concurrent remove between the
			// null check and the call.
			PropertyChangedEventHandler propertyChanged = m_PropertyChangedHandler;
			if (propertyChanged != null) {
				propertyChanged(sender, e);
			}
		}

        public virtual void RaisePropertyChanged(string propertyName)
        {
			this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			EventHandler<DataErrorsChangedEventArgs> errorsChanged = this.m_ErrorsChangedHandler;
			if (errorsChanged != null)
			{
				errorsChanged(sender, e);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			// The event is raised on the calling thread with this instance as sender.
			this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

        [Browsable(false)]
        public unsafe ISurfaceRuledLoftedManager* RawNativeModel
        {
            get
            {
                // Returns the manager pointer held by m_spNativeModel, which is valid only until
                // that handle is disposed.
                ISurfaceRuledLoftedManager* result = m_spNativeModel.GetHandle();
                GC.KeepAlive(this);
                return result;
            }
        }

		protected void RegisterPropertyDestroyer(Action destroyer)
        {
			// Duplicates are skipped. The same method registered twice on the same instance stays
			// as one entry in the chain.
			if (m_PropertyDestroyer == null || System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
        {
            // When disposing is false, nothing is released here.
            if (disposing)
            {
                try
                {
                    // Destroyers run first, while the observer and manager are still alive, so
                    // their PropertyChanged notifications go out before the native side is
                    // released.
                    DestroyProperties();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            // The manager handle is released last, after the observer of its model
                            // is gone.
                            m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed only after the full release has run.
            System.GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
	}
}
