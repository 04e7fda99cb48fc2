/*
 * Wraps a native editable normal-tangency value for data binding. It holds a model object and an
 * observer object, forwards change events and hands derived view models the raw native pointer.
 * Derived command setters register themselves here. Disposal nulls those commands, runs the
 * property destroyers and resets the native model, then disposes the observer and model objects,
 * each in a finally so a failure does not skip the next. Event subscription is synchronized on the
 * instance.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class NormalTangencyViewModelBase : global::System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable
	{
		/// <summary>
		/// Clears commands, then runs the property destroyers, then resets the native model; the
		/// caller disposes the holder objects afterwards.
		/// </summary>
		private void ReleaseResources()
		{
			global::System.Action<global::System.Windows.Input.ICommand> commandDestroyer = this.m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				commandDestroyer.Invoke(null);
				// Nulled so a repeated Dispose does not run the setters again.
				this.m_CommandDestroyer = null;
			}
			global::System.Collections.Generic.List<global::System.Delegate>.Enumerator propertyDestroyers = this.m_PropertyDestroyers.GetEnumerator();
			try
			{
				while (propertyDestroyers.MoveNext())
				{
					// One null argument is passed to each destroyer; a delegate whose parameter
					// count differs makes DynamicInvoke throw.
					propertyDestroyers.Current.DynamicInvoke(new object[]{
						null});
				}
			}
			finally
			{
				((global::System.IDisposable)propertyDestroyers).Dispose();
			}
			this.m_spNativeModel.reset();
			if (this.m_IsDisposed == false)
			{
				this.m_IsDisposed = true;
			}
		}

		public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				// Combine on a null field returns the new handler alone, and Remove of a handler
				// that is not present leaves the field unchanged.
				this.m_PropertyChangedHandler = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(this.m_PropertyChangedHandler, value);
				global::System.GC.KeepAlive(this);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.m_PropertyChangedHandler = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(this.m_PropertyChangedHandler, value);
				global::System.GC.KeepAlive(this);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		{
			// The local copy keeps the field from turning null between the check and the call.
			global::System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChangedHandler;
			if (handler != null)
			{
				handler.Invoke(sender, args);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			this.raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Get-only with no initializer, so it reads false unless a derived class overrides it.
		/// </summary>
		public virtual bool HasErrors
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get;
		}

		public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.m_ErrorsChangedHandler = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(this.m_ErrorsChangedHandler, value);
				global::System.GC.KeepAlive(this);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ErrorsChangedHandler = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(this.m_ErrorsChangedHandler, value);
				global::System.GC.KeepAlive(this);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
		{
			global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> handler = this.m_ErrorsChangedHandler;
			if (handler != null)
			{
				handler.Invoke(sender, args);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}

		public unsafe global::ISurfacePowerSurfaceManager.IEditableNormalTangency* RawNativeModel
		{
			get
			{
				// Returns what the model object's get() yields; KeepAlive holds this instance
				// reachable until that read is done.
				var nativeModel = m_spNativeModel.get();
				GC.KeepAlive(this);
				return nativeModel;
			}
		}

		protected void RegisterCommandDestroyer(global::System.Action<global::System.Windows.Input.ICommand> setter)
		{
			// Each call appends one more setter, so a command assigned three times non-null is
			// cleared by three calls, and only the first of them changes anything.
			this.m_CommandDestroyer = (global::System.Action<global::System.Windows.Input.ICommand>)global::System.Delegate.Combine(this.m_CommandDestroyer, setter);
			global::System.GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only the disposing path releases anything; it runs release first, then the observer,
			// then the model object.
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
						((global::System.IDisposable)this.m_spModelObserverImpl).Dispose();
					}
					finally
					{
						((global::System.IDisposable)this.m_spNativeModel).Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			// Runs the most derived Dispose(bool), then stops the runtime from finalizing this
			// object.
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedHandler;
		private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
		protected readonly global::NativeTangencyModel m_spNativeModel;
		private readonly global::TangencyObserverImpl m_spModelObserverImpl;
		private bool m_IsDisposed;
		private global::System.Action<global::System.Windows.Input.ICommand> m_CommandDestroyer;
		private readonly global::System.Collections.Generic.List<global::System.Delegate> m_PropertyDestroyers;
	}
}
