/*
 * Follows the same pattern as NativeModelViewModel13, but for the revolved-surface manager. It has
 * the same change and error events, destroyer list and dispose chain. Here the model handle is a
 * NativeRevolvedModelHandle and the observer is a NativeRevolvedObserver. RawNativeModel reads the
 * manager pointer through GetRevolvedManager.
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
	public partial class RevolvedNativeModelViewModel : IViewModelBase, IDisposable
	{
		/// <summary>
		/// This owned handle to the native revolved manager is the last thing released in
		/// Dispose(true).
		/// </summary>
		protected readonly NativeRevolvedModelHandle m_spNativeModel;

		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Combine and Remove build a new delegate each time. The lock from Synchronized
				// stops two callers from overwriting each other's result.
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Reading into a local first avoids a race in which a removal empties the field after
			// the null test.
			PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChanged;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(sender, e);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			// The sender is this object. A null or empty name is passed through unchanged, and by
			// convention that means every property changed.
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChanged;
			if (eventHandler != null)
			{
				eventHandler(sender, e);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			// The property name goes to DataErrorsChangedEventArgs unchanged; nothing is raised if
			// no handler is attached.
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		[Browsable(false)]
		public unsafe ISurfaceRevolvedManager* RawNativeModel
		{
			get
			{
				// GetRevolvedManager dereferences the handle's native block. KeepAlive keeps this
				// object alive until that read is done.
				ISurfaceRevolvedManager* model = m_spNativeModel.GetRevolvedManager();
				GC.KeepAlive(this);
				return model;
			}
		}

		protected unsafe IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;

		private readonly NativeRevolvedObserver m_spModelObserver;

		private bool m_IsDisposed;

		private Action m_PropertyDestroyer;

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// The duplicate check uses delegate equality on the invocation list, so the same
			// method on the same target is added only once.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Destructor runs first, then the observer is disposed, then the model handle.
					// The finally nesting keeps the later releases running when an earlier one
					// throws.
					Destructor();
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
			// After an explicit dispose, the finalizer does not run for this object.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
