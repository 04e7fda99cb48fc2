/*
 * Exposes a native block manager to WPF data binding through INotifyPropertyChanged and
 * INotifyDataErrorInfo. The constructor wraps the manager pointer in a NativeBlockManagerHandle.
 * It also registers a model observer whose callback raises PropertyChanged with an empty name,
 * which WPF treats as a change to every property. Derived classes register setter delegates for
 * their commands and child view models. Dispose(true) runs each setter with null, resets the
 * manager handle, then disposes the observer handle and the manager handle, each later step
 * sitting in a finally so it runs even if an earlier one throws. In this class no validation
 * errors are reported.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeBackedViewModel8 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
        /// <summary>
        /// Backing delegate for PropertyChanged; add and remove combine into it under the instance
        /// lock, and raise_PropertyChanged reads it once per raise.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly global::NativeBlockManagerHandle m_spNativeModel;
        /// <summary>
        /// Holds the observer returned by ObserveModel for the manager's model; Dispose(true)
        /// disposes it before the manager handle.
        /// </summary>
        private readonly global::NativeModelObserverHandle14 m_spModelObserverImpl;

		private bool m_IsDisposed;
		/// <summary>
		/// One multicast delegate for every registered command setter: Delegate.Combine appends, so
		/// a single call with null runs them all in registration order.
		/// </summary>
		private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
		/// <summary>
		/// Setters for child view models; they are Action&lt;T&gt; with different T, so they share
		/// a List&lt;Delegate&gt; and are run through DynamicInvoke.
		/// </summary>
		private readonly List<System.Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Holds the host's manager for the life of the view model, with an observer of the
		/// manager's model that reports its changes here.
		/// </summary>
		protected unsafe NativeBackedViewModel8(global::IPrimitiveBlockManager* manager)
		{
			this.m_PropertyDestroyers = new List<System.Delegate>();
			this.m_spNativeModel = new global::NativeBlockManagerHandle(manager);
			// The callback passes an empty property name, so any change in the manager's model
			// refreshes every binding on this view model rather than one chosen property.
			this.m_spModelObserverImpl = new global::NativeModelObserverHandle14((OpaqueBlock029*)global::Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
		}

		/// <summary>
		/// Teardown for Dispose(true): command setters first, then property setters, then the
		/// manager handle is reset.
		/// </summary>
		private void UninitializeComponent()
		{
            object[] array;
			System.Action<System.Windows.Input.ICommand> commandDestroyer = this.m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				// Each combined setter assigns null to its own command property; clearing the
				// field afterwards means a second teardown does not run the command setters again.
				commandDestroyer(null);
				this.m_CommandDestroyer = null;
			}
			// Runs every property setter in registration order. If one throws, DynamicInvoke wraps
			// the exception in a TargetInvocationException, the remaining setters and the reset
			// are skipped, and the finally blocks in Dispose still dispose both handles.
			using (List<System.Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator())
			{
				if (enumerator.MoveNext())
				{
					do
					{
						System.Delegate current = enumerator.Current;
						// A one-element argument array matches the single parameter of each
						// Action<T>; null is the value handed to every setter.
						array = new object[1];
						array[0] = null;
						current.DynamicInvoke(array);
					}
					while (enumerator.MoveNext());
				}
			}
			// The handle is reset here, before Dispose disposes the handle object itself.
			this.m_spNativeModel.reset();
			if (this.m_IsDisposed != true)
			{
				this.m_IsDisposed = true;
			}
		}

		private void InitializeComponent()
		{
		}

		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot
			// overwrite each other's combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_PropertyChanged = (PropertyChangedEventHandler)global::System.Delegate.Combine(this.m_PropertyChanged, value);
				// GC.KeepAlive keeps the instance reachable until this point; most members in
				// these files end with the same call.
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_PropertyChanged = (PropertyChangedEventHandler)global::System.Delegate.Remove(this.m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs value) {
            // Reading the field once into a local means a handler removed on another thread
            // between the null check and the call cannot make the call fail.
            PropertyChangedEventHandler e = m_PropertyChanged;
            if ((e != null)) {
                e(sender, value);
            }
        }
        
        /// <summary>
        /// Virtual so derived classes can raise dependent property names after the base event; the
        /// model observer also calls it, with an empty name.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_ErrorsChanged = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Combine(m_ErrorsChanged, value)));
                global::System.GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_ErrorsChanged = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Remove(m_ErrorsChanged, value)));
                global::System.GC.KeepAlive(this);
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs value) {
            EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> e = m_ErrorsChanged;
            if ((e != null)) {
                e(sender, value);
            }
        }
        
        /// <summary>
        /// Sends ErrorsChanged for one property name; unlike RaisePropertyChanged it is not
        /// virtual.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        public unsafe global::IPrimitiveBlockManager* RawNativeModel {
            get {
                // Reads the manager pointer through the handle on each call instead of caching it.
                global::IPrimitiveBlockManager* __ret = this.m_spNativeModel.@get();
                GC.KeepAlive(this);
                return __ret;
            }
        }
        
        /// <summary>
        /// Appends to the list run at teardown; registering the same setter twice makes it run
        /// twice.
        /// </summary>
        protected void RegisterBoolDestroyer(System.Action<EditableBoolViewModel> setter) {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        
        protected void RegisterDoubleDestroyer(System.Action<EditableDoubleViewModel> setter) {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        
        protected void RegisterPushPullDestroyer(System.Action<ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.EditablePushPullMethodViewModel> setter) {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Command setters all share Action&lt;ICommand&gt;, so they are combined into one
        /// multicast delegate rather than added to the list.
        /// </summary>
        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter) {
            this.m_CommandDestroyer = ((System.Action<System.Windows.Input.ICommand>)(global::System.Delegate.Combine(this.m_CommandDestroyer, setter)));
            GC.KeepAlive(this);
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // Only the disposing path does any work; with false nothing in this class is released.
            if (disposing) {
                try {
                    this.UninitializeComponent();
                }
                finally {
                    try {
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally {
                        try {
                            this.m_spNativeModel.Dispose();
                        }
                        finally {
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs the full teardown, then suppresses finalization of this object.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

		/// <summary>
		/// Fixed at false here; virtual so a derived class can report errors.
		/// </summary>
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
