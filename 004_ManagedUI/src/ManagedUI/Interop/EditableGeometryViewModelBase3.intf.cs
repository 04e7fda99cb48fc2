/*
 * Base view model over a native editable geometry value. The constructor wraps the value in an
 * EditableGeometryHandle6 and registers an observer on its model whose callback raises
 * PropertyChanged with an empty name, which signals that every property may have changed.
 * Subclasses add properties and register destroyers for them. Dispose(true) destroys the
 * properties, then releases the observer, then the value handle, each step in a finally so that a
 * throw in one step does not skip the rest. PropertyChanged and ErrorsChanged each keep a delegate
 * chain that is changed under a lock on the instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EditableGeometryViewModelBase3 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChangedHandler;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        protected readonly EditableGeometryHandle6 m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly ValueObserverHandle4 m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        /// <summary>
        /// Holds the host's value, with an observer of its model that reports its changes here.
        /// </summary>
        protected unsafe EditableGeometryViewModelBase3(ISurfaceRuledLoftedManager.IEditableGeometryType* value)
        {
            m_spNativeModel = new EditableGeometryHandle6(value);
            // value must be non-null, because the address of its Model field is taken directly.
            // The lambda captures this, so each model change reaches this instance's listeners.
            m_spModelObserver = new ValueObserverHandle4(global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
        }

        private void FinalizeNative()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks the instance for the accessor, so concurrent add and remove calls
            // cannot lose a handler while the chain is being combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying the field to a local means a handler removed on another thread after the
            // null check cannot leave a null delegate to invoke.
            PropertyChangedEventHandler propertyChanged = m_PropertyChangedHandler;
            if (propertyChanged != null)
            {
                propertyChanged(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

		public virtual bool HasErrors
		{
			// MarshalAs U1 marshals the bool as a single byte across the native boundary.
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChangedHandler, value);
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
			this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public bool IsInvalid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

        [Browsable(false)]
		public unsafe ISurfaceRuledLoftedManager.IEditableGeometryType* RawNativeModel
		{
			get
			{
                // The pointer comes from the start of the span held by m_spNativeModel, so the
                // handle must not have been disposed.
                ISurfaceRuledLoftedManager.IEditableGeometryType* result = m_spNativeModel.GetGeometryType();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// A destroyer already in the chain is not added again. For example, registering the
			// same method on the same instance twice leaves one entry.
			if (m_PropertyDestroyer == null || System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// When disposing is false, nothing is released here.
			if (disposing)
			{
				try
				{
					// Properties are destroyed first, while the observer and native value still
					// exist, so the PropertyChanged raised by each destroyer reaches listeners
					// before the native side is released.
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
							// The value handle is released last, after the observer of its model
							// has been disposed.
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
            System.GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
	}
}
