/*
 * Provides the common base for the native-backed view models. It owns a handle to the native
 * editable geometry and an observer of it, raises PropertyChanged and ErrorsChanged, and keeps a
 * multicast list of property destroyers. Dispose() runs Dispose(true), which calls Destructor and
 * then disposes the observer and the model handle in that order, and then suppresses finalization.
 * A subclass such as EditableValueViewModel9 overrides Dispose(bool) and hands on to this one.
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
	public partial class NativeModelViewModel13 : IViewModelBase, IDisposable
	{
		protected readonly EditableGeometryHandle4 m_spNativeModel;

		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// each other's delegates.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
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
			// Copying the field to a local means that a handler removed on another thread between
			// the null test and the call cannot leave a null to invoke.
			PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChanged;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(sender, e);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// HasErrors is a get-only auto-property, so only a constructor can set it; it is virtual
		/// so a subclass can compute it instead.
		/// </summary>
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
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
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public bool IsInvalid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		[Browsable(false)]
		public unsafe ISurfaceOffsetManager.IEditableGeometryType* RawNativeModel
		{
			get
			{
				// The GC does not track the returned pointer. KeepAlive keeps this object
				// reachable until GetGeometry has returned.
				ISurfaceOffsetManager.IEditableGeometryType* model = m_spNativeModel.GetGeometry();
				GC.KeepAlive(this);
				return model;
			}
		}

		protected unsafe IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Each Destroy...Property method in the subclasses sets this flag to true before clearing
		/// its field.
		/// </summary>
		protected bool m_InPropertyDestroyer;

		private readonly EditableGeometryObserver2 m_spModelObserver;

		private bool m_IsDisposed;

		private Action m_PropertyDestroyer;

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// A destroyer is added only when an equal delegate, with the same target and method,
			// is not yet in the invocation list, so registering A, B, A yields A then B. Combining
			// a null field with the new delegate simply returns that delegate.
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
					// Each step sits in a finally, so the observer and then the native model are
					// disposed even if Destructor throws. When disposing is false, this method
					// does nothing.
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
			// SuppressFinalize runs after the managed dispose, so the finalizer is not run again
			// for an object that was disposed explicitly.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
